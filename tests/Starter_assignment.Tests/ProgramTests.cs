/*
 * Drives the console program end to end. Each test feeds scripted lines to Run, which redirects
 * Console input and output, invokes the program's entry point and returns everything written.
 * Printed then strips every menu and "Enter ...: " prompt, so assertions compare only results and
 * messages. Shared constants build the expected text for a common setup of four students: three
 * fill PG1 and the fourth opens PG2.
 */
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

namespace Starter_assignment.Tests;

// Runs Program.Main on scripted input, as its user does; Console is process-wide, so all tests stay in this class.
public class ProgramTests
{
    /// <summary>
    /// Includes the leading newline, so each Replace removes one whole menu print.
    /// </summary>
    private const string Menu = "\n1. Add Student\n2. View All Students\n3. View All Groups\n" +
        "4. Search Student by Number\n5. Show Students in a Group\n6. Show Statistics\n7. Exit\nChoose an option: \n";

    /// <summary>
    /// Four option-1 adds, each followed by a name and a number; Dan's -1 is accepted as a number.
    /// </summary>
    private static readonly string[] AddFour = { "1", "Ada", "10001", "1", "Bob", "10002", "1", "Cy", "10003", "1", "Dan", "-1" };

    private const string AddedThree = "Student Ada added successfully to PG1.\n" +
        "Student Bob added successfully to PG1.\nStudent Cy added successfully to PG1.\n";

    private const string AddedFour = AddedThree + "Student Dan added successfully to PG2.\n";

    private static string Run(params string[] input)
    {
        var output = new StringWriter();
        // Lines are joined as if typed, and a final 7 ends the menu loop after the scripted steps.
        Console.SetIn(new StringReader(string.Join("\n", input) + "\n7\n"));
        Console.SetOut(output);
        // Passing null arguments only fits a parameterless Main.
        Assembly.Load("Starter_assignment").EntryPoint!.Invoke(null, null);
        return output.ToString();
    }

    // What the program printed besides its menu and prompts.
    private static string Printed(params string[] input) =>
        Regex.Replace(Run(input).Replace(Menu, ""), "Enter [a-z ]+: ", "");

    [Fact]
    public void AddStudent_FillsGroupsByThreeAndRejectsInvalidInput()
    {
        // Eve reuses 10001, the blank name, 500 and "abc" are each rejected without adding anyone,
        // so Dan is still the fourth student and opens PG2.
        Assert.Equal(AddedThree +
            "Student number must be unique.\nName cannot be empty.\n" +
            "Student number must be >= 10000 or -1.\nInvalid student number.\n" +
            "Student Dan added successfully to PG2.\n",
            Printed("1", "Ada", "10001", "1", "Bob", "10002", "1", "Cy", "10003",
                "1", "Eve", "10001", "1", " ", "10004", "1", "Fay", "500", "1", "Gus", "abc", "1", "Dan", "-1"));
    }

    [Fact]
    public void ViewAllStudents_ListsStudentsInOrderAdded()
    {
        Assert.Equal(AddedFour + "Ada (10001) - PG1\nBob (10002) - PG1\nCy (10003) - PG1\nDan (-1) - PG2\n",
            Printed([.. AddFour, "2"]));
    }

    [Fact]
    public void ViewAllGroups_ListsGroupNames()
    {
        Assert.Equal(AddedFour + "PG1\nPG2\n", Printed([.. AddFour, "3"]));
    }

    [Fact]
    public void SearchStudentByNumber_FindsStudentOrSaysNone()
    {
        Assert.Equal(AddedFour + "Bob (10002) - PG1\nNo student found.\n",
            Printed([.. AddFour, "4", "10002", "4", "12345"]));
    }

    [Fact]
    public void ShowStudentsInGroup_ListsGroupOrSaysNotFound()
    {
        Assert.Equal(AddedFour + "Dan (-1) - PG2\nGroup not found.\n",
            Printed([.. AddFour, "5", "PG2", "5", "PG3"]));
    }

    [Fact]
    public void ShowStatistics_CountsStudentsAndGroups()
    {
        Assert.Equal(AddedFour + "Total students: 4\nTotal groups: 2\n", Printed([.. AddFour, "6"]));
    }

    [Fact]
    public void ShowStatistics_RejectedAddOpensNoGroup()
    {
        // After three valid adds, the rejected fourth leaves the group count at 1.
        Assert.Equal(AddedThree + "Name cannot be empty.\nPG1\nTotal students: 3\nTotal groups: 1\n",
            Printed("1", "Ada", "10001", "1", "Bob", "10002", "1", "Cy", "10003", "1", " ", "10004", "3", "6"));
    }

    [Fact]
    public void Menu_RejectsUnknownOptionAndExitsOnSeven()
    {
        // Output is menu, rejection, menu, then the appended 7 exits silently.
        Assert.Equal(Menu + "Invalid option, try again.\n" + Menu, Run("8"));
    }
}

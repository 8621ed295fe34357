/*
 * Holds one student's read-only name, number and group. The constructor rejects a blank name and
 * any number below 10000 unless it is exactly -1, so 9999 throws while -1 and 10000 pass.
 */
namespace Starter_assignment;

internal class Student
{
    private string Name { get; }
    private int StudentNumber { get; }
    private string GroupName { get; }

    public Student(string name, int studentNumber, string groupName)
    {
        if (string.IsNullOrWhiteSpace(name))
        {
            throw new ArgumentException("Name cannot be empty.");
        }

        if (studentNumber < 10000 && studentNumber != -1)
        {
            throw new ArgumentException("Student number must be >= 10000 or -1.");
        }

        Name = name;
        StudentNumber = studentNumber;
        GroupName = groupName;
    }

    public int GetStudentNumber()
    {
        return StudentNumber;
    }

    public string GetInfo()
    {
        // Produces text in the form name (10001) - PG1.
        return $"{Name} ({StudentNumber}) - {GroupName}";
    }
}

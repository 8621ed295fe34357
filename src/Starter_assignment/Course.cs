/*
 * Keeps an in-memory roster that fills groups of three in turn and prints every result to the
 * console. AddStudent is the only method that writes, and it adds each student to both the flat
 * list and a group list, so the two stay in step; the other methods only read them.
 */
namespace Starter_assignment;

internal class Course
{
    private List<Student> students = new List<Student>();
    private Dictionary<string, List<Student>> groups = new Dictionary<string, List<Student>>();
    /// <summary>
    /// Number used for the next new group name; it rises only when a group is actually created.
    /// </summary>
    private int groupCounter = 1;

    public void AddStudent(string name, int studentNumber)
    {
        name = name.Trim();

        // A duplicate number is reported with a message rather than an exception, and nothing is
        // added.
        foreach (var s in students)
        {
            if (s.GetStudentNumber() == studentNumber)
            {
                Console.WriteLine("Student number must be unique.");
                return;
            }
        }

        // check existing group
        var groupName = groups.Keys.LastOrDefault();

        // A full or missing last group starts a new one: with PG1 holding three students, the
        // fourth student gets PG2.
        if (groupName == null || groups[groupName].Count >= 3)
        {
            groupName = "PG" + groupCounter;
        }

        // The student is built before its group is created, so if the constructor throws
        // ArgumentException no empty group is left behind and the counter stays unchanged.
        var student = new Student(name, studentNumber, groupName);

        if (!groups.ContainsKey(groupName))
        {
            groups[groupName] = new List<Student>();
            groupCounter++;
        }

        students.Add(student);
        groups[groupName].Add(student);

        Console.WriteLine($"Student {name} added successfully to {groupName}.");
    }

    public void ViewAllStudents()
    {
        foreach (var s in students)
        {
            Console.WriteLine(s.GetInfo());
        }
    }

    public void ViewAllGroups()
    {
        foreach (var group in groups)
        {
            Console.WriteLine(group.Key);
        }
    }

    public void SearchByStudentNumber(int studentNumber)
    {
        Student? found = null;

        foreach (var s in students)
        {
            if (s.GetStudentNumber() == studentNumber)
            {
                found = s;
                break;
            }
        }

        if (found != null)
            Console.WriteLine(found.GetInfo());
        else
            Console.WriteLine("No student found.");
    }

    public void SearchByGroup(string groupName)
    {
        // Group names must match exactly and are case-sensitive, so PG1 is found but pg1 is not.
        if (groups.ContainsKey(groupName))
        {
            foreach (var s in groups[groupName])
            {
                Console.WriteLine(s.GetInfo());
            }
        }
        else
        {
            Console.WriteLine("Group not found.");
        }
    }

    public void ShowStatistics()
    {
        Console.WriteLine($"Total students: {students.Count}");
        Console.WriteLine($"Total groups: {groups.Count}");
    }
}

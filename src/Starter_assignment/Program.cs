/*
 * Runs a console menu loop that reads an option, passes it to a single Course instance and repeats
 * until option 7 clears the running flag. Number input is parsed here, while names and numbers are
 * checked inside Course and Student.
 */
namespace Starter_assignment;

internal class Program
{
    static void Main()
    {
        var course = new Course();
        bool running = true;

        while (running)
        {
            Console.WriteLine("\n" +
                "1. Add Student\n" +
                "2. View All Students\n" +
                "3. View All Groups\n" +
                "4. Search Student by Number\n" +
                "5. Show Students in a Group\n" +
                "6. Show Statistics\n" +
                "7. Exit\n" +
                "Choose an option: ");

            var option = Console.ReadLine();

            // Options are compared as exact strings, so input such as " 1" falls through to the
            // default message.
            switch (option)
            {
                case "1":
                    Console.Write("Enter student name: ");
                    var name = Console.ReadLine();
                    Console.Write("Enter student number: ");
                    // AddStudent can throw ArgumentException from the Student constructor for a
                    // blank name or for a number below 10000 other than -1. Catching it here keeps
                    // the loop running.
                    if (int.TryParse(Console.ReadLine(), out int number))
                    {
                        try
                        {
                            course.AddStudent(name, number);
                        }
                        catch (ArgumentException ex)
                        {
                            Console.WriteLine(ex.Message);
                        }
                    }
                    else
                    {
                        Console.WriteLine("Invalid student number.");
                    }
                    break;

                case "2":
                    course.ViewAllStudents();
                    break;

                case "3":
                    course.ViewAllGroups();
                    break;

                case "4":
                    Console.Write("Enter student number: ");
                    // A number that cannot be parsed prints nothing, and the loop goes back to the
                    // menu.
                    if (int.TryParse(Console.ReadLine(), out int searchNum))
                    {
                        course.SearchByStudentNumber(searchNum);
                    }
                    break;

                case "5":
                    Console.Write("Enter group name: ");
                    var group = Console.ReadLine();
                    // The group name is passed as typed, without trimming, and must match a
                    // generated name such as PG1.
                    course.SearchByGroup(group);
                    break;

                case "6":
                    course.ShowStatistics();
                    break;

                case "7":
                    running = false;
                    break;

                default:
                    Console.WriteLine("Invalid option, try again.");
                    break;
            }   
        }
    }
}

/*
 * Supplies a hard-coded, in-memory set of three students with four courses each, plus two lookup
 * methods over it. GetStudentData returns the whole list, and GetCourseData picks one student by
 * ID and returns that student's course list. Both methods read the same static Students list,
 * which is built once when the class is first used and is shared by every instance. No data is
 * loaded from or saved to any store.
 */
using DrillDownDemo.Model;
using System.Collections.Generic;
using System.Web;

namespace DrillDownDemo.Data
{
    /// <summary>
    /// The class holds no instance state, so every new StudentData reads the same static list.
    /// </summary>
    public class StudentData
    {
        /// <summary>
        /// The list is built once per app domain, and both methods return references into it, so
        /// any caller that adds, removes or edits entries changes what every later request sees.
        /// Department is never set here, so it stays null for all three students.
        /// </summary>
        public static List<Student> Students = new List<Student>()
        {
        new Student()
        {
            ID = 1,
                FirstName = "Alex",
                LastName = "Sample",
                email = "alex.sample@university.example",
                Address = "100 Example Ave., Sampletown",
                Courses = new List<Course>()
                {
                    new Course()
                    {
                        // Course IDs run from 1 to 12 with no repeats: 1–4 belong to this student,
                        // 5–8 to student 2 and 9–12 to student 3, so a course ID alone identifies
                        // one course.
                        ID = 1,
                        CourseName = "CS 101",
                        SemesterName = "Winter 2010"
                    },
                 new Course()
                    {
                        ID = 2,
                        CourseName = "MATH 102",
                        SemesterName = "Fall 2010"
                    },
                  new Course()
                    {
                        ID = 3,
                        CourseName = "ENG 103",
                        SemesterName = "Winter 2011"
                    },
                   new Course()
                    {
                        ID = 4,
                        CourseName = "EE 104",
                        SemesterName = "Fall 2012"
                    }
                }
        },
           new Student()
        {
            ID = 2,
                FirstName = "Robin",
                LastName = "Tester",
                email = "robin.tester@university.example",
                Address = "200 Placeholder Road, Demoville",
                Courses = new List<Course>()
                {
                    new Course()
                    {
                        // This block holds the second student's course IDs, 5 through 8, which
                        // continue on from the first student's.
                        ID = 5,
                        CourseName = "CS 205",
                        SemesterName = "Winter 2010"
                    },
                 new Course()
                    {
                        ID = 6,
                        CourseName = "MATH 206",
                        SemesterName = "Fall 2010"
                    },
                  new Course()
                    {
                        ID = 7,
                        CourseName = "ENG 207",
                        SemesterName = "Winter 2011"
                    },
                   new Course()
                    {
                        ID = 8,
                        CourseName = "EE 208",
                        SemesterName = "Fall 2012"
                    }
                }
        },
        
           new Student()
        {
            ID = 3,
                FirstName = "Casey",
                LastName = "Example",
                email = "casey.example@university.example",
                Address = "300 Fictional Dr., Sampletown",
                Courses = new List<Course>()
                {
                    new Course()
                    {
                        // This block holds the last course IDs, 9 through 12.
                        ID = 9,
                        CourseName = "CS 301",
                        SemesterName = "Winter 2010"
                    },
                 new Course()
                    {
                        ID = 10,
                        CourseName = "MATH 302",
                        SemesterName = "Fall 2010"
                    },
                  new Course()
                    {
                        ID = 11,
                        CourseName = "ENG 303",
                        SemesterName = "Winter 2011"
                    },
                   new Course()
                    {
                        ID = 12,
                        CourseName = "EE 304",
                        SemesterName = "Fall 2012"
                    }
                }
        }
        };

        /// <summary>
        /// Returns the shared list itself, not a copy.
        /// </summary>
        public List<Student> GetStudentData()
        {
            return Students;
        }

        /// <summary>
        /// The studentID must match an existing student.
        /// </summary>
        public List<Course> GetCourseData(int studentID)
        {
            // Find returns the first student whose ID matches; for example, 2 gives the Robin
            // entry and its courses 5–8. An ID with no match, such as 4, makes Find return null,
            // and reading Courses then throws NullReferenceException.
            return Students.Find(p => p.ID == studentID).Courses;
        }

    }
}

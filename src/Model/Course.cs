/*
 * Holds one course record as three plain get/set properties over backing fields, with no
 * validation or defaults beyond zero and null.
 */
namespace DrillDownDemo.Model
{
    public class Course
    {
        private int _CourseID;
        private string _CourseName;
        private string _SemesterName;
        /// <summary>
        /// ID reads and writes the _CourseID field.
        /// </summary>
        public int ID
        {
            get { return _CourseID; }
            set { _CourseID = value; }
        }
        public string CourseName
        {
            get { return _CourseName; }
            set { _CourseName = value; }
        }
        public string SemesterName
        {
            get { return _SemesterName; }
            set { _SemesterName = value; }
        }
    }
}

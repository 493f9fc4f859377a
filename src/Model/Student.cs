/*
 * Holds one student's identity, contact details, department and course list. Every property is a
 * plain pass-through to its backing field with no validation, so unset strings stay null and ID
 * stays 0.
 */
using System.Collections.Generic;

namespace DrillDownDemo.Model
{
    public class Student
    {
        private int _StudentID;
        private string _StudentFirstName;
        private string _StudentLastName;
        private string _StudentAddress;
        private string _Studentemail;
        /// <summary>
        /// Backs Department, which keeps its null default unless a caller sets it.
        /// </summary>
        private string _StudentDepartment;

        public int ID
        {
            get { return _StudentID; }
            set { _StudentID = value; }
        }
        public string FirstName
        {
            get { return _StudentFirstName; }
            set { _StudentFirstName = value; }
        }
        public string LastName
        {
            get { return _StudentLastName; }
            set { _StudentLastName = value; }
        }
        public string Address
        {
            get { return _StudentAddress; }
            set { _StudentAddress = value; }
        }
        public string email
        {
            get { return _Studentemail; }
            set { _Studentemail = value; }
        }
        public string Department
        {
            get { return _StudentDepartment; }
            set { _StudentDepartment = value; }
        }
        /// <summary>
        /// Courses is a public field, not a property. It starts as an empty list, so a new Student
        /// has no null course list unless a caller assigns null; StudentData replaces it with its
        /// own list.
        /// </summary>
        public List<Course> Courses = new List<Course>();
    }
}

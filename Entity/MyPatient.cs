namespace Entity
{
    /// <summary>
    /// The person a service job is for, and how its problem sheet is printed.
    /// </summary>
    public class MyPatient
    {
        public string PatientName { get; set; }

        public MyPrintSettingProblem PrintSettingProblem { get; set; }
    }
}

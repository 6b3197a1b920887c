namespace Entity
{
    /// <summary>
    /// Search conditions for the problem chart.
    /// </summary>
    public class MyProblemFilter : MyProblem
    {
        public ulong StoreID { get; set; }

        public ProblemType Type { get; set; }
    }
}

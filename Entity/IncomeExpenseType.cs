namespace Entity
{
    /// <summary>
    /// Whether a category is for income or expense. The code names no member.
    /// </summary>
    public enum IncomeExpenseType
    {
    }
}

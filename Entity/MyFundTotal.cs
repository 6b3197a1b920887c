/*
 * Carries a single integer Count and no other data.
 */
namespace Entity
{
    public class MyFundTotal
    {
        public int Count { get; set; }
    }
}

/*
 * Carries a single integer Count and no other data.
 */
namespace Entity
{
    public class MyCateTotal
    {
        public int Count { get; set; }
    }
}

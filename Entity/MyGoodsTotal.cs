/*
 * Carries a single integer Count and no other data.
 */
namespace Entity
{
    public class MyGoodsTotal
    {
        public int Count { get; set; }
    }
}

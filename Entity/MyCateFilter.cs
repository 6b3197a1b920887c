/*
 * Extends MyCate with a keyword and an optional user id for filtering.
 */
namespace Entity
{
    public class MyCateFilter : MyCate
    {
        public string Keyword { get; set; }
        public ulong? UserId { get; set; }
    }
}

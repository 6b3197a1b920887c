/*
 * Payment type record with id, name, number and optional default flag.
 */
namespace Entity
{
    public class MyPayType
    {
        public ulong Id { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
        public bool? Default { get; set; }
    }
}

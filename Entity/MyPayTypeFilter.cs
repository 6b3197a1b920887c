/*
 * Payment type fields reused unchanged as query criteria, adding nothing.
 */
namespace Entity
{
    public class MyPayTypeFilter : MyPayType
    {
    }
}

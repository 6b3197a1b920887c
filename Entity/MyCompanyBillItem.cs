/*
 * Gives company bill entries their own type, adding nothing to MyJournal.
 */
using Common;

namespace Entity
{
    public class MyCompanyBillItem : MyJournal
    {
        public MyCompanyBillItem()
		{ 
        }
    }
}

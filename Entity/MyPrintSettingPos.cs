/*
 * Carries print settings entirely as strings: header and footer texts, a logo held as Base64 text,
 * and a font value per section.
 */
namespace Entity
{
	public class MyPrintSettingPos
	{
		public string Title { get; set; }

		public string CreateTime { get; set; }

		public string CustomerName { get; set; }

		public string CustomerPhone { get; set; }

		public string Remark { get; set; }

		/// <summary>
		/// Amount is text here, so it is printed as given rather than computed.
		/// </summary>
		public string Amount { get; set; }

		public string Bottom { get; set; }

		public string LogoBase64 { get; set; }

		public string FontTitle { get; set; }

		public string FontNo { get; set; }

		public string FontBottom { get; set; }

		public string FontOther { get; set; }
	}
}

/*
 * Holds one input's name, value, unit and caption, each starting as an empty string.
 */
namespace WindowsApplication1
{
	public class inputText
	{
		public string name;

		public string value;

		public string unit;

		public string caption;

		public inputText()
		{
			name = "";
			value = "";
			unit = "";
			caption = "";
		}
	}
}

/*
 * Pairs an id and any tag with display text; list controls show the text because ToString returns
 * it.
 */
namespace RaldeVik.Orders
{
    public class ComboBoxItem
    {
        public int id;
        public object tag;
        public string text;

        public ComboBoxItem(int id, object tag, string text)
        {
            this.id = id;
            this.tag = tag;
            this.text = text;
        }

        public override string ToString()
        {
            return text;
        }
    }
}

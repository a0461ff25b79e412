// Stand-in for the CSkin skin library's SkinListBox, which no registry serves: a ListBox of
// SkinListBoxItem that draws each item's Text; its skin properties only keep their values.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public class SkinListBox : ListBox
    {
        public SkinListBox()
        {
            Items = new SkinListBoxItemCollection(this);
        }

        public Image Back { get; set; }
        public Color BorderColor { get; set; }
        public Color MouseColor { get; set; }
        public Color RowBackColor2 { get; set; }
        public Color SelectedColor { get; set; }

        /// <summary>
        /// Holds the same objects as the base ListBox, so SelectedItem and SelectedIndex see them.
        /// </summary>
        public new SkinListBoxItemCollection Items { get; private set; }

        internal ObjectCollection BaseItems
        {
            get { return base.Items; }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < base.Items.Count)
            {
                TextRenderer.DrawText(e.Graphics, Items[e.Index].Text, e.Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            base.OnDrawItem(e);
        }
    }

    public class SkinListBoxItemCollection : IEnumerable<SkinListBoxItem>
    {
        private readonly SkinListBox owner;

        internal SkinListBoxItemCollection(SkinListBox owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return owner.BaseItems.Count; }
        }

        public SkinListBoxItem this[int index]
        {
            get { return (SkinListBoxItem)owner.BaseItems[index]; }
        }

        public void Add(SkinListBoxItem item)
        {
            item.Owner = owner;
            owner.BaseItems.Add(item);
        }

        public IEnumerator<SkinListBoxItem> GetEnumerator()
        {
            foreach (object item in owner.BaseItems)
            {
                yield return (SkinListBoxItem)item;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class SkinListBoxItem
    {
        private string text;

        internal SkinListBox Owner { get; set; }

        /// <summary>
        /// A new text is drawn at once.
        /// </summary>
        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                if (Owner != null)
                {
                    Owner.Invalidate();
                }
            }
        }

        public object Tag { get; set; }

        public override string ToString()
        {
            return text;
        }
    }
}

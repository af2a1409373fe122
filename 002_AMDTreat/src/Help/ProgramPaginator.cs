using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace AMDTreat.Help
{
    /// <summary>
    /// Pages the items of a list box as they are laid out on screen: each item starts a new page
    /// and is scaled to the page width, then cut into page-high slices. A slice edge may cut
    /// through a line of text. Setting PageSize pages the list again.
    /// </summary>
    public class ProgramPaginator : DocumentPaginator
    {
        private readonly ListBox listbox;
        private readonly List<KeyValuePair<Visual, Rect>> slices = new List<KeyValuePair<Visual, Rect>>();
        private Size pageSize;

        public ProgramPaginator(ListBox listbox)
        {
            this.listbox = listbox;
        }

        public override Size PageSize
        {
            get
            {
                return pageSize;
            }
            set
            {
                pageSize = value;
                Paginate();
            }
        }

        public override bool IsPageCountValid
        {
            get
            {
                return true;
            }
        }

        public override int PageCount
        {
            get
            {
                return slices.Count;
            }
        }

        public override IDocumentPaginatorSource Source
        {
            get
            {
                return null;
            }
        }

        public override DocumentPage GetPage(int pageNumber)
        {
            var slice = slices[pageNumber];
            var page = new DrawingVisual();
            using (var context = page.RenderOpen())
            {
                var brush = new VisualBrush(slice.Key)
                {
                    Viewbox = slice.Value,
                    ViewboxUnits = BrushMappingMode.Absolute,
                    Stretch = Stretch.Fill
                };
                context.DrawRectangle(brush, null, new Rect(pageSize));
            }
            return new DocumentPage(page, pageSize, new Rect(pageSize), new Rect(pageSize));
        }

        /// <summary>
        /// A slice is as wide as its item and as high as a page at the scale that fits the item's
        /// width to the page, e.g. an 800 wide item on 400 x 600 pages gets slices 1200 high.
        /// </summary>
        private void Paginate()
        {
            slices.Clear();
            // Breaks removed from the documents just before printing must be laid out first.
            listbox.UpdateLayout();
            foreach (FrameworkElement item in listbox.Items)
            {
                var sliceHeight = pageSize.Height * item.ActualWidth / pageSize.Width;
                for (double top = 0; top < item.ActualHeight; top += sliceHeight)
                {
                    slices.Add(new KeyValuePair<Visual, Rect>(item, new Rect(0, top, item.ActualWidth, sliceHeight)));
                }
            }
        }
    }
}

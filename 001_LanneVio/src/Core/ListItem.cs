/*
 * Plain data item for list displays, holding text, alternate text and an optional image with a
 * size. ToString returns the text, so a control without an item template shows it.
 */
using System.Windows;

namespace LanneVio.Core
{
    public class ListItem
    {
        public string Text { get; set; } = "";
        public string AltText { get; set; } = "";
        public string ImageSource { get; set; } = "";
        /// <summary>
        /// Both sizes default to 20, and the constructor without sizes keeps that default.
        /// </summary>
        public int ImageWidth { get; set; } = 20;
        public int ImageHeight { get; set; } = 20;

        public Visibility ImageVisibility
        {
            get
            {
                // The image is visible only when a source is set and both sizes are above zero. An
                // empty source or a 20 by 0 size collapses it.
                if (ImageSource.Length > 0)
                    if (ImageWidth > 0 && ImageHeight > 0)
                        return Visibility.Visible; 

                return Visibility.Collapsed; 
            }
        }

        public ListItem()
        {
        }

        public ListItem(string text, string imageSource, string altText = "")
        {
            Text = text;
            AltText = altText;
            ImageSource = imageSource;
        }

        public ListItem(string text, string imageSource, int width, int height, string altText = "")
        {
            Text = text;
            AltText = altText;
            ImageSource = imageSource;
            ImageWidth = width;
            ImageHeight = height;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}

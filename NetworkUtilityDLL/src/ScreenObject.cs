/*
 * Plain data holder for an item's index, name, position, size and text size.
 */
using System;
using System.Windows.Forms;

namespace NetworkUtilityDLL
{
    public struct ScreenObject
    {
        public int Index;
        public String Name;
        public int Left;
        public int Top;
        public int Width;
        public int Height;
        public int TextSize;
    }
}

// Plain stand-in for FTGL's FontBase (native OpenGL font renderer, not served): it keeps the
// font settings the program makes and renders nothing.
using System;

namespace FTGL
{
    public class FontBase
    {
        private string fontName;
        private Enum fontType;
        private float lineWidth;

        public void setFontName(string fontName)
        {
            this.fontName = fontName;
        }

        public void setFontType(Enum fontType)
        {
            this.fontType = fontType;
        }

        public void setLineWidth(float lineWidth)
        {
            this.lineWidth = lineWidth;
        }
    }
}

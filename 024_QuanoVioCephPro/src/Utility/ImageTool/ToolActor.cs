/*
 * Base class for interactive drawing tools. It holds the shared zoom, on-screen offset, colour,
 * tool type and point count, and offers empty virtual hooks for mouse input, translation and
 * rendering. Subclasses override the hooks they need and may raise ToolFinishedEvent when drawing
 * completes.
 */
using System.Drawing;

namespace QuanoVio.CephPro.Utility.ImageTool
{
    public class ToolActor
    {
        //为预览中的图形提供的缩放比例
        public float m_zoompara = 1;

        //X偏移量
        public float xoffset = 0;

        //Y偏移量
        public float yoffset = 0;
        
        protected ToolType m_toolType;
        protected Color m_toolColor = Color.Red;
        protected int m_pointnum = 0;
        protected bool IsFinished = false;

        /// <summary>
        /// This is a public delegate field rather than an event, so assigning to it replaces any
        /// earlier handler and any caller can invoke it.
        /// </summary>
        public ToolFinishedEventHandler ToolFinishedEvent;

        public void SetColor(System.Drawing.Color toolColor)
        {
            m_toolColor = toolColor;
        }

        public ToolActor()
        {

        }


        public virtual void Render(System.Drawing.Graphics g)
        {

        }

        public virtual void RenderToPicture(Graphics g,float ratio,float offsetx,float offsety)
        {

        }

        public virtual void MouseDown(float mousex, float mousey)
        {

        }

        public virtual void MouseMove(float mousex, float mousey)
        {

        }

        public virtual void Translate(int deltax, int deltay)
        {

        }
    }


}

// Plain stand-in for the QuanoVio.SmartVPro.IPRS imaging engine (a renderer): the base of every
// actor the host view holds. The view hands each actor its matrices and viewport and forwards the
// mouse to it; Render draws with GL in the view's context, which this stand-in never opens.
using System.Drawing;
using System.Windows.Forms;
using QuanoVio.SmartVPro.IPRS.Basic;
using QuanoVio.SmartVPro.IPRS.Wrapper;

namespace QuanoVio.SmartVPro.IPRS.Geometry
{
    public class visActor
    {
        protected NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        protected visActorType m_actorType = visActorType.ActorType_None;
        protected bool m_bShowFlag = true;
        protected bool m_bIsSelected = false;
        protected bool m_IsCreating = true;
        /// <summary>
        /// The cursor the actor wants the view to show after a mouse move.
        /// </summary>
        protected Cursor m_cursorWantToSet = Cursors.Default;

        /// <summary>
        /// Column-major 4x4 model-view and projection matrices and the viewport (x, y, width,
        /// height) of the view the actor is drawn in.
        /// </summary>
        protected float[] m_fModelViewMatrix = { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 };
        protected float[] m_fProjectionMatrix = { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 };
        protected int[] m_nViewportRect = { 0, 0, 1, 1 };

        public visActorType ActorType { get { return m_actorType; } }
        public bool ShowFlag { get { return m_bShowFlag; } set { m_bShowFlag = value; } }
        public bool IsSelected { get { return m_bIsSelected; } set { m_bIsSelected = value; } }
        public bool IsCreating { get { return m_IsCreating; } set { m_IsCreating = value; } }
        public Cursor CursorWantToSet { get { return m_cursorWantToSet; } }
        public Color PenColor { get; set; } = Color.Red;
        public Color SelectedColor { get; set; } = Color.Yellow;

        protected bool m_ShowFlag { get { return m_bShowFlag; } set { m_bShowFlag = value; } }
        protected bool m_bCreating { get { return m_IsCreating; } set { m_IsCreating = value; } }
        protected Color m_SelectedColor { get { return SelectedColor; } set { SelectedColor = value; } }

        public float[] ModelViewMatrix { get { return m_fModelViewMatrix; } }
        public float[] ProjectionMatrix { get { return m_fProjectionMatrix; } }

        /// <summary>
        /// The view's matrices and viewport, as the view hands them on before drawing.
        /// </summary>
        public void SetViewParams(float[] modelView, float[] projection, int[] viewport)
        {
            m_fModelViewMatrix = modelView;
            m_fProjectionMatrix = projection;
            m_nViewportRect = viewport;
        }

        /// <summary>
        /// World to viewport pixels (origin bottom left, as GL counts), through the view's
        /// matrices.
        /// </summary>
        public virtual void CoordWorldToViewport(float fWorldX, float fWorldY, ref int nViewportX, ref int nViewportY)
        {
            double x = 0, y = 0, z = 0;
            GLU.gluProject(fWorldX, fWorldY, 0.5, ToDouble(m_fModelViewMatrix), ToDouble(m_fProjectionMatrix), ViewportAtOrigin(), ref x, ref y, ref z);
            nViewportX = (int)x;
            nViewportY = (int)y;
        }

        public virtual void CoordViewportToWorld(int nViewportX, int nViewportY, ref float fWorldX, ref float fWorldY)
        {
            double x = 0, y = 0, z = 0;
            GLU.gluUnProject(nViewportX, nViewportY, 0.5, ToDouble(m_fModelViewMatrix), ToDouble(m_fProjectionMatrix), ViewportAtOrigin(), ref x, ref y, ref z);
            fWorldX = (float)x;
            fWorldY = (float)y;
        }

        private int[] ViewportAtOrigin()
        {
            return new[] { 0, 0, m_nViewportRect[2], m_nViewportRect[3] };
        }

        private static double[] ToDouble(float[] m)
        {
            var d = new double[m.Length];
            for (int i = 0; i < m.Length; i++)
                d[i] = m[i];
            return d;
        }

        public virtual void Render()
        {
        }

        public virtual void OnMouseDown(MouseButtons mouseButton, int nMouseX, int nMouseY, visInteractModel model, Keys key = Keys.None)
        {
        }

        public virtual void OnMouseMove(MouseButtons mouseButton, int nMouseX, int nMouseY, visInteractModel model)
        {
        }

        public virtual void OnMouseUp(MouseButtons mouseButton, int nMouseX, int nMouseY, visInteractModel model)
        {
        }
    }
}

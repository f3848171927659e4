/*
 * A Panel that draws the gray axes of a chart with arrowheads and a label in the bottom right.
 * SetSize turns a width and height into axis, arrowhead and label coordinates inset by MARGIN.
 * OnPaint then draws from those stored points. SetSize must therefore run before the first paint,
 * and again whenever the size changes. Background values are passed on to a TransBackground
 * instance.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Transfer
{
	/// <summary>
	/// 直方図の描画に関する値やメソッド
	/// </summary>
	public class RenderBase : Panel
	{
		#region フィールド

		/// <summary>
		/// Inset in pixels between the panel edges and the axes; the arrowheads extend up to 10
		/// pixels past it.
		/// </summary>
		protected const int MARGIN = 20;
		Point[] xAxes;
		Point[] yAxes;
		Point[] xTriangle;
		Point[] yTriangle;
		Point xFontPosition;
		Pen axesPen = new Pen(Color.Gray);
		SolidBrush axesBrush = new SolidBrush(Color.Silver);
		Font axesFont = new Font(new FontFamily("Arial"), 8, FontStyle.Regular);

		/// <summary>
		/// レンダリングのサイズ（幅、高さ）
		/// </summary>
		protected int[] size;

		protected TransBackground transBackground = new TransBackground();

		private System.ComponentModel.IContainer components;

		#endregion フィールド

		#region コンストラクタ

		public RenderBase()
		{
			this.InitializeComponent();
			// These styles together with DoubleBuffered make all drawing happen in OnPaint on an
			// off-screen buffer, which prevents flicker on repaint.
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.DoubleBuffered = true;
			this.UpdateStyles();
		}

		#endregion コンストラクタ

		#region メソッド

		public void Render(Graphics grp)
		{
		}

		/// <summary>
		/// パネルの再描画時に軸とラベルを描く
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// Every point array used below stays null until SetSize has run, so a paint before
			// that fails.
			var g = e.Graphics;

			///マージン取ってある線・軸を描く
			g.DrawLine(this.axesPen, this.yAxes[0], this.yAxes[1]);
			g.DrawLine(this.axesPen, this.xAxes[0], this.xAxes[1]);

			// The triangles are the arrowheads at the far ends of both axes.
			g.FillPolygon(this.axesBrush, this.xTriangle);
			g.FillPolygon(this.axesBrush, this.yTriangle);

			g.DrawString(Transfer.Properties.Resources.RenderBase_OnPaint_Grayscale, axesFont, axesBrush, xFontPosition);
		}

		/// <summary>
		/// レンダリングのサイズ（幅、高さ）をセットする
		/// </summary>
		public virtual void SetSize(int renderWidth, int renderHeight)
		{
			///マージン取った大きさで諸々の値を決める
			this.yAxes = new Point[] { new Point(RenderBase.MARGIN, renderHeight - RenderBase.MARGIN), new Point(RenderBase.MARGIN, RenderBase.MARGIN) };
			// For a 300×200 size, the origin is (20,180), the x axis runs to (280,180) and the y
			// axis runs up to (20,20).
			this.xAxes = new Point[] { new Point(RenderBase.MARGIN, renderHeight - RenderBase.MARGIN), new Point(renderWidth - RenderBase.MARGIN, renderHeight - RenderBase.MARGIN) };

			// With the same 300×200 size, the x arrowhead is (280,185), (280,175) and (290,180).
			this.xTriangle = new Point[] { new Point(renderWidth - RenderBase.MARGIN, renderHeight - RenderBase.MARGIN + 5),
												new Point(renderWidth - RenderBase.MARGIN, renderHeight - RenderBase.MARGIN - 5),
												new Point(renderWidth - RenderBase.MARGIN + 10, renderHeight - RenderBase.MARGIN)};
			// The y arrowhead uses fixed coordinates because the top of the y axis is always at
			// MARGIN, whatever the size.
			this.yTriangle = new Point[] { new Point(15, RenderBase.MARGIN ), new Point(25, RenderBase.MARGIN),
											new Point(RenderBase.MARGIN, 10)};
			// Measured back from the bottom-right corner, so for 300×200 the label starts at
			// (223,187).
			this.xFontPosition = new Point(renderWidth-77, renderHeight - 13);
		}

		#endregion メソッド

		#region プロパティ

		public int[] ArrayBackground
		{
			// Write-only, and stored on the TransBackground rather than on the panel.
			set { this.transBackground.ArrayBackground = value; }
		}
		#endregion プロパティ

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}



		#endregion
	}
}

/*
 * Places 32 transparent, borderless picture editors in a table panel, 16 to a row in rows 1 and 3,
 * columns 1–16.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace QuanoVio.CephPro.PatientDataControl
{
    public partial class FrmPatientCorrection : XtraForm
    {
        /// <summary>
        /// Only sets properties, so the controls must already be constructed before this runs.
        /// </summary>
        private void InitializeComponentPart4()
        {
            this.tablePanel15.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 8F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 32F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 32F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 8F)});
            this.tablePanel15.Size = new System.Drawing.Size(904, 359);
            this.tablePanel15.TabIndex = 1;
            // 
            // peLowerLeftThirdMolar
            // 
            this.tablePanel15.SetColumn(this.peLowerLeftThirdMolar, 16);
            this.peLowerLeftThirdMolar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peLowerLeftThirdMolar.Location = new System.Drawing.Point(794, 219);
            this.peLowerLeftThirdMolar.Name = "peLowerLeftThirdMolar";
            this.peLowerLeftThirdMolar.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peLowerLeftThirdMolar.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peLowerLeftThirdMolar.Properties.Appearance.Options.UseBackColor = true;
            this.peLowerLeftThirdMolar.Properties.Appearance.Options.UseFont = true;
            this.peLowerLeftThirdMolar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peLowerLeftThirdMolar.Properties.NullText = " ";
            this.peLowerLeftThirdMolar.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peLowerLeftThirdMolar, 3);
            this.peLowerLeftThirdMolar.Size = new System.Drawing.Size(42, 109);
            this.peLowerLeftThirdMolar.TabIndex = 32;
            // 
            // peLowerLeftSecondMolar
            // 
            this.tablePanel15.SetColumn(this.peLowerLeftSecondMolar, 15);
            this.peLowerLeftSecondMolar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peLowerLeftSecondMolar.Location = new System.Drawing.Point(746, 219);
            this.peLowerLeftSecondMolar.Name = "peLowerLeftSecondMolar";
            this.peLowerLeftSecondMolar.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peLowerLeftSecondMolar.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peLowerLeftSecondMolar.Properties.Appearance.Options.UseBackColor = true;
            this.peLowerLeftSecondMolar.Properties.Appearance.Options.UseFont = true;
            this.peLowerLeftSecondMolar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peLowerLeftSecondMolar.Properties.NullText = " ";
            this.peLowerLeftSecondMolar.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peLowerLeftSecondMolar, 3);
            this.peLowerLeftSecondMolar.Size = new System.Drawing.Size(42, 109);
            this.peLowerLeftSecondMolar.TabIndex = 31;
            // 
            // peLowerLeftFirstMolar
            // 
            this.tablePanel15.SetColumn(this.peLowerLeftFirstMolar, 14);
            this.peLowerLeftFirstMolar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peLowerLeftFirstMolar.Location = new System.Drawing.Point(697, 219);
            this.peLowerLeftFirstMolar.Name = "peLowerLeftFirstMolar";
            this.peLowerLeftFirstMolar.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peLowerLeftFirstMolar.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peLowerLeftFirstMolar.Properties.Appearance.Options.UseBackColor = true;
            this.peLowerLeftFirstMolar.Properties.Appearance.Options.UseFont = true;
            this.peLowerLeftFirstMolar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peLowerLeftFirstMolar.Properties.NullText = " ";
            this.peLowerLeftFirstMolar.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peLowerLeftFirstMolar, 3);
            this.peLowerLeftFirstMolar.Size = new System.Drawing.Size(42, 109);
            this.peLowerLeftFirstMolar.TabIndex = 30;
            // 
            // peLowerLeftSecondPremolar
            // 
            this.tablePanel15.SetColumn(this.peLowerLeftSecondPremolar, 13);
            this.peLowerLeftSecondPremolar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peLowerLeftSecondPremolar.Location = new System.Drawing.Point(649, 219);
            this.peLowerLeftSecondPremolar.Name = "peLowerLeftSecondPremolar";
            this.peLowerLeftSecondPremolar.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peLowerLeftSecondPremolar.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peLowerLeftSecondPremolar.Properties.Appearance.Options.UseBackColor = true;
            this.peLowerLeftSecondPremolar.Properties.Appearance.Options.UseFont = true;
            this.peLowerLeftSecondPremolar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peLowerLeftSecondPremolar.Properties.NullText = " ";
            this.peLowerLeftSecondPremolar.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peLowerLeftSecondPremolar, 3);
            this.peLowerLeftSecondPremolar.Size = new System.Drawing.Size(42, 109);
            this.peLowerLeftSecondPremolar.TabIndex = 29;
            // 
            // peLowerLeftFirstPremolar
            // 
            this.tablePanel15.SetColumn(this.peLowerLeftFirstPremolar, 12);
            this.peLowerLeftFirstPremolar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peLowerLeftFirstPremolar.Location = new System.Drawing.Point(600, 219);
            this.peLowerLeftFirstPremolar.Name = "peLowerLeftFirstPremolar";
            this.peLowerLeftFirstPremolar.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peLowerLeftFirstPremolar.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peLowerLeftFirstPremolar.Properties.Appearance.Options.UseBackColor = true;
            this.peLowerLeftFirstPremolar.Properties.Appearance.Options.UseFont = true;
            this.peLowerLeftFirstPremolar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peLowerLeftFirstPremolar.Properties.NullText = " ";
            this.peLowerLeftFirstPremolar.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peLowerLeftFirstPremolar, 3);
            this.peLowerLeftFirstPremolar.Size = new System.Drawing.Size(42, 109);
            this.peLowerLeftFirstPremolar.TabIndex = 28;
            // 
            // peLowerLeftCanine
            // 
            this.tablePanel15.SetColumn(this.peLowerLeftCanine, 11);
            this.peLowerLeftCanine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peLowerLeftCanine.Location = new System.Drawing.Point(552, 219);
            this.peLowerLeftCanine.Name = "peLowerLeftCanine";
            this.peLowerLeftCanine.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peLowerLeftCanine.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peLowerLeftCanine.Properties.Appearance.Options.UseBackColor = true;
            this.peLowerLeftCanine.Properties.Appearance.Options.UseFont = true;
            this.peLowerLeftCanine.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peLowerLeftCanine.Properties.NullText = " ";
            this.peLowerLeftCanine.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peLowerLeftCanine, 3);
            this.peLowerLeftCanine.Size = new System.Drawing.Size(42, 109);
            this.peLowerLeftCanine.TabIndex = 27;
            // 
            // peLowerLeftLateralIncisor
            // 
            this.tablePanel15.SetColumn(this.peLowerLeftLateralIncisor, 10);
            this.peLowerLeftLateralIncisor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peLowerLeftLateralIncisor.Location = new System.Drawing.Point(503, 219);
            this.peLowerLeftLateralIncisor.Name = "peLowerLeftLateralIncisor";
            this.peLowerLeftLateralIncisor.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peLowerLeftLateralIncisor.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peLowerLeftLateralIncisor.Properties.Appearance.Options.UseBackColor = true;
            this.peLowerLeftLateralIncisor.Properties.Appearance.Options.UseFont = true;
            this.peLowerLeftLateralIncisor.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peLowerLeftLateralIncisor.Properties.NullText = " ";
            this.peLowerLeftLateralIncisor.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peLowerLeftLateralIncisor, 3);
            this.peLowerLeftLateralIncisor.Size = new System.Drawing.Size(42, 109);
            this.peLowerLeftLateralIncisor.TabIndex = 26;
            // 
            // peLowerLeftCentralIncisor
            // 
            this.tablePanel15.SetColumn(this.peLowerLeftCentralIncisor, 9);
            this.peLowerLeftCentralIncisor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peLowerLeftCentralIncisor.Location = new System.Drawing.Point(455, 219);
            this.peLowerLeftCentralIncisor.Name = "peLowerLeftCentralIncisor";
            this.peLowerLeftCentralIncisor.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peLowerLeftCentralIncisor.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peLowerLeftCentralIncisor.Properties.Appearance.Options.UseBackColor = true;
            this.peLowerLeftCentralIncisor.Properties.Appearance.Options.UseFont = true;
            this.peLowerLeftCentralIncisor.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peLowerLeftCentralIncisor.Properties.NullText = " ";
            this.peLowerLeftCentralIncisor.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peLowerLeftCentralIncisor, 3);
            this.peLowerLeftCentralIncisor.Size = new System.Drawing.Size(42, 109);
            this.peLowerLeftCentralIncisor.TabIndex = 25;
            // 
            // peLowerRightCentralIncisor
            // 
            this.tablePanel15.SetColumn(this.peLowerRightCentralIncisor, 8);
            this.peLowerRightCentralIncisor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peLowerRightCentralIncisor.Location = new System.Drawing.Point(407, 219);
            this.peLowerRightCentralIncisor.Name = "peLowerRightCentralIncisor";
            this.peLowerRightCentralIncisor.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peLowerRightCentralIncisor.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peLowerRightCentralIncisor.Properties.Appearance.Options.UseBackColor = true;
            this.peLowerRightCentralIncisor.Properties.Appearance.Options.UseFont = true;
            this.peLowerRightCentralIncisor.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peLowerRightCentralIncisor.Properties.NullText = " ";
            this.peLowerRightCentralIncisor.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peLowerRightCentralIncisor, 3);
            this.peLowerRightCentralIncisor.Size = new System.Drawing.Size(42, 109);
            this.peLowerRightCentralIncisor.TabIndex = 24;
            // 
            // peLowerRightLateralIncisor
            // 
            this.tablePanel15.SetColumn(this.peLowerRightLateralIncisor, 7);
            this.peLowerRightLateralIncisor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peLowerRightLateralIncisor.Location = new System.Drawing.Point(358, 219);
            this.peLowerRightLateralIncisor.Name = "peLowerRightLateralIncisor";
            this.peLowerRightLateralIncisor.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peLowerRightLateralIncisor.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peLowerRightLateralIncisor.Properties.Appearance.Options.UseBackColor = true;
            this.peLowerRightLateralIncisor.Properties.Appearance.Options.UseFont = true;
            this.peLowerRightLateralIncisor.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peLowerRightLateralIncisor.Properties.NullText = " ";
            this.peLowerRightLateralIncisor.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peLowerRightLateralIncisor, 3);
            this.peLowerRightLateralIncisor.Size = new System.Drawing.Size(42, 109);
            this.peLowerRightLateralIncisor.TabIndex = 23;
            // 
            // peLowerRightCanine
            // 
            this.tablePanel15.SetColumn(this.peLowerRightCanine, 6);
            this.peLowerRightCanine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peLowerRightCanine.Location = new System.Drawing.Point(310, 219);
            this.peLowerRightCanine.Name = "peLowerRightCanine";
            this.peLowerRightCanine.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peLowerRightCanine.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peLowerRightCanine.Properties.Appearance.Options.UseBackColor = true;
            this.peLowerRightCanine.Properties.Appearance.Options.UseFont = true;
            this.peLowerRightCanine.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peLowerRightCanine.Properties.NullText = " ";
            this.peLowerRightCanine.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peLowerRightCanine, 3);
            this.peLowerRightCanine.Size = new System.Drawing.Size(42, 109);
            this.peLowerRightCanine.TabIndex = 22;
            // 
            // peLowerRightFirstPremolar
            // 
            this.tablePanel15.SetColumn(this.peLowerRightFirstPremolar, 5);
            this.peLowerRightFirstPremolar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peLowerRightFirstPremolar.Location = new System.Drawing.Point(261, 219);
            this.peLowerRightFirstPremolar.Name = "peLowerRightFirstPremolar";
            this.peLowerRightFirstPremolar.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peLowerRightFirstPremolar.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peLowerRightFirstPremolar.Properties.Appearance.Options.UseBackColor = true;
            this.peLowerRightFirstPremolar.Properties.Appearance.Options.UseFont = true;
            this.peLowerRightFirstPremolar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peLowerRightFirstPremolar.Properties.NullText = " ";
            this.peLowerRightFirstPremolar.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peLowerRightFirstPremolar, 3);
            this.peLowerRightFirstPremolar.Size = new System.Drawing.Size(42, 109);
            this.peLowerRightFirstPremolar.TabIndex = 21;
            // 
            // peLowerRightSecondPremolar
            // 
            this.tablePanel15.SetColumn(this.peLowerRightSecondPremolar, 4);
            this.peLowerRightSecondPremolar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peLowerRightSecondPremolar.Location = new System.Drawing.Point(213, 219);
            this.peLowerRightSecondPremolar.Name = "peLowerRightSecondPremolar";
            this.peLowerRightSecondPremolar.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peLowerRightSecondPremolar.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peLowerRightSecondPremolar.Properties.Appearance.Options.UseBackColor = true;
            this.peLowerRightSecondPremolar.Properties.Appearance.Options.UseFont = true;
            this.peLowerRightSecondPremolar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peLowerRightSecondPremolar.Properties.NullText = " ";
            this.peLowerRightSecondPremolar.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peLowerRightSecondPremolar, 3);
            this.peLowerRightSecondPremolar.Size = new System.Drawing.Size(42, 109);
            this.peLowerRightSecondPremolar.TabIndex = 20;
            // 
            // peLowerRightFirstMolar
            // 
            this.tablePanel15.SetColumn(this.peLowerRightFirstMolar, 3);
            this.peLowerRightFirstMolar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peLowerRightFirstMolar.Location = new System.Drawing.Point(164, 219);
            this.peLowerRightFirstMolar.Name = "peLowerRightFirstMolar";
            this.peLowerRightFirstMolar.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peLowerRightFirstMolar.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peLowerRightFirstMolar.Properties.Appearance.Options.UseBackColor = true;
            this.peLowerRightFirstMolar.Properties.Appearance.Options.UseFont = true;
            this.peLowerRightFirstMolar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peLowerRightFirstMolar.Properties.NullText = " ";
            this.peLowerRightFirstMolar.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peLowerRightFirstMolar, 3);
            this.peLowerRightFirstMolar.Size = new System.Drawing.Size(42, 109);
            this.peLowerRightFirstMolar.TabIndex = 19;
            // 
            // peLowerRightSecondMolar
            // 
            this.tablePanel15.SetColumn(this.peLowerRightSecondMolar, 2);
            this.peLowerRightSecondMolar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peLowerRightSecondMolar.Location = new System.Drawing.Point(116, 219);
            this.peLowerRightSecondMolar.Name = "peLowerRightSecondMolar";
            this.peLowerRightSecondMolar.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peLowerRightSecondMolar.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peLowerRightSecondMolar.Properties.Appearance.Options.UseBackColor = true;
            this.peLowerRightSecondMolar.Properties.Appearance.Options.UseFont = true;
            this.peLowerRightSecondMolar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peLowerRightSecondMolar.Properties.NullText = " ";
            this.peLowerRightSecondMolar.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peLowerRightSecondMolar, 3);
            this.peLowerRightSecondMolar.Size = new System.Drawing.Size(42, 109);
            this.peLowerRightSecondMolar.TabIndex = 18;
            // 
            // peLowerRightThirdMolar
            // 
            this.tablePanel15.SetColumn(this.peLowerRightThirdMolar, 1);
            this.peLowerRightThirdMolar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peLowerRightThirdMolar.Location = new System.Drawing.Point(68, 219);
            this.peLowerRightThirdMolar.Name = "peLowerRightThirdMolar";
            this.peLowerRightThirdMolar.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peLowerRightThirdMolar.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peLowerRightThirdMolar.Properties.Appearance.Options.UseBackColor = true;
            this.peLowerRightThirdMolar.Properties.Appearance.Options.UseFont = true;
            this.peLowerRightThirdMolar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peLowerRightThirdMolar.Properties.NullText = " ";
            this.peLowerRightThirdMolar.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peLowerRightThirdMolar, 3);
            this.peLowerRightThirdMolar.Size = new System.Drawing.Size(42, 109);
            this.peLowerRightThirdMolar.TabIndex = 17;
            // 
            // peUpperLeftThirdMolar
            // 
            this.tablePanel15.SetColumn(this.peUpperLeftThirdMolar, 16);
            this.peUpperLeftThirdMolar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peUpperLeftThirdMolar.Location = new System.Drawing.Point(794, 32);
            this.peUpperLeftThirdMolar.Name = "peUpperLeftThirdMolar";
            this.peUpperLeftThirdMolar.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peUpperLeftThirdMolar.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peUpperLeftThirdMolar.Properties.Appearance.Options.UseBackColor = true;
            this.peUpperLeftThirdMolar.Properties.Appearance.Options.UseFont = true;
            this.peUpperLeftThirdMolar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peUpperLeftThirdMolar.Properties.NullText = " ";
            this.peUpperLeftThirdMolar.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peUpperLeftThirdMolar, 1);
            this.peUpperLeftThirdMolar.Size = new System.Drawing.Size(42, 109);
            this.peUpperLeftThirdMolar.TabIndex = 16;
            // 
            // peUpperLeftSecondMolar
            // 
            this.tablePanel15.SetColumn(this.peUpperLeftSecondMolar, 15);
            this.peUpperLeftSecondMolar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peUpperLeftSecondMolar.Location = new System.Drawing.Point(746, 32);
            this.peUpperLeftSecondMolar.Name = "peUpperLeftSecondMolar";
            this.peUpperLeftSecondMolar.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peUpperLeftSecondMolar.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peUpperLeftSecondMolar.Properties.Appearance.Options.UseBackColor = true;
            this.peUpperLeftSecondMolar.Properties.Appearance.Options.UseFont = true;
            this.peUpperLeftSecondMolar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peUpperLeftSecondMolar.Properties.NullText = " ";
            this.peUpperLeftSecondMolar.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peUpperLeftSecondMolar, 1);
            this.peUpperLeftSecondMolar.Size = new System.Drawing.Size(42, 109);
            this.peUpperLeftSecondMolar.TabIndex = 15;
            // 
            // peUpperLeftFirstMolar
            // 
            this.tablePanel15.SetColumn(this.peUpperLeftFirstMolar, 14);
            this.peUpperLeftFirstMolar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peUpperLeftFirstMolar.Location = new System.Drawing.Point(697, 32);
            this.peUpperLeftFirstMolar.Name = "peUpperLeftFirstMolar";
            this.peUpperLeftFirstMolar.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peUpperLeftFirstMolar.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peUpperLeftFirstMolar.Properties.Appearance.Options.UseBackColor = true;
            this.peUpperLeftFirstMolar.Properties.Appearance.Options.UseFont = true;
            this.peUpperLeftFirstMolar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peUpperLeftFirstMolar.Properties.NullText = " ";
            this.peUpperLeftFirstMolar.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peUpperLeftFirstMolar, 1);
            this.peUpperLeftFirstMolar.Size = new System.Drawing.Size(42, 109);
            this.peUpperLeftFirstMolar.TabIndex = 14;
            // 
            // peUpperLeftSecondPremolar
            // 
            this.tablePanel15.SetColumn(this.peUpperLeftSecondPremolar, 13);
            this.peUpperLeftSecondPremolar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peUpperLeftSecondPremolar.Location = new System.Drawing.Point(649, 32);
            this.peUpperLeftSecondPremolar.Name = "peUpperLeftSecondPremolar";
            this.peUpperLeftSecondPremolar.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peUpperLeftSecondPremolar.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peUpperLeftSecondPremolar.Properties.Appearance.Options.UseBackColor = true;
            this.peUpperLeftSecondPremolar.Properties.Appearance.Options.UseFont = true;
            this.peUpperLeftSecondPremolar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peUpperLeftSecondPremolar.Properties.NullText = " ";
            this.peUpperLeftSecondPremolar.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peUpperLeftSecondPremolar, 1);
            this.peUpperLeftSecondPremolar.Size = new System.Drawing.Size(42, 109);
            this.peUpperLeftSecondPremolar.TabIndex = 13;
            // 
            // peUpperLeftFirstPremolar
            // 
            this.tablePanel15.SetColumn(this.peUpperLeftFirstPremolar, 12);
            this.peUpperLeftFirstPremolar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peUpperLeftFirstPremolar.Location = new System.Drawing.Point(600, 32);
            this.peUpperLeftFirstPremolar.Name = "peUpperLeftFirstPremolar";
            this.peUpperLeftFirstPremolar.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peUpperLeftFirstPremolar.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peUpperLeftFirstPremolar.Properties.Appearance.Options.UseBackColor = true;
            this.peUpperLeftFirstPremolar.Properties.Appearance.Options.UseFont = true;
            this.peUpperLeftFirstPremolar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peUpperLeftFirstPremolar.Properties.NullText = " ";
            this.peUpperLeftFirstPremolar.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peUpperLeftFirstPremolar, 1);
            this.peUpperLeftFirstPremolar.Size = new System.Drawing.Size(42, 109);
            this.peUpperLeftFirstPremolar.TabIndex = 12;
            // 
            // peUpperLeftCanine
            // 
            this.tablePanel15.SetColumn(this.peUpperLeftCanine, 11);
            this.peUpperLeftCanine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peUpperLeftCanine.Location = new System.Drawing.Point(552, 32);
            this.peUpperLeftCanine.Name = "peUpperLeftCanine";
            this.peUpperLeftCanine.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peUpperLeftCanine.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peUpperLeftCanine.Properties.Appearance.Options.UseBackColor = true;
            this.peUpperLeftCanine.Properties.Appearance.Options.UseFont = true;
            this.peUpperLeftCanine.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peUpperLeftCanine.Properties.NullText = " ";
            this.peUpperLeftCanine.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peUpperLeftCanine, 1);
            this.peUpperLeftCanine.Size = new System.Drawing.Size(42, 109);
            this.peUpperLeftCanine.TabIndex = 11;
            // 
            // peUpperLeftLateralIncisor
            // 
            this.tablePanel15.SetColumn(this.peUpperLeftLateralIncisor, 10);
            this.peUpperLeftLateralIncisor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peUpperLeftLateralIncisor.Location = new System.Drawing.Point(503, 32);
            this.peUpperLeftLateralIncisor.Name = "peUpperLeftLateralIncisor";
            this.peUpperLeftLateralIncisor.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peUpperLeftLateralIncisor.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peUpperLeftLateralIncisor.Properties.Appearance.Options.UseBackColor = true;
            this.peUpperLeftLateralIncisor.Properties.Appearance.Options.UseFont = true;
            this.peUpperLeftLateralIncisor.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peUpperLeftLateralIncisor.Properties.NullText = " ";
            this.peUpperLeftLateralIncisor.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peUpperLeftLateralIncisor, 1);
            this.peUpperLeftLateralIncisor.Size = new System.Drawing.Size(42, 109);
            this.peUpperLeftLateralIncisor.TabIndex = 10;
            // 
            // peUpperLeftCentralIncisor
            // 
            this.tablePanel15.SetColumn(this.peUpperLeftCentralIncisor, 9);
            this.peUpperLeftCentralIncisor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peUpperLeftCentralIncisor.Location = new System.Drawing.Point(455, 32);
            this.peUpperLeftCentralIncisor.Name = "peUpperLeftCentralIncisor";
            this.peUpperLeftCentralIncisor.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peUpperLeftCentralIncisor.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peUpperLeftCentralIncisor.Properties.Appearance.Options.UseBackColor = true;
            this.peUpperLeftCentralIncisor.Properties.Appearance.Options.UseFont = true;
            this.peUpperLeftCentralIncisor.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peUpperLeftCentralIncisor.Properties.NullText = " ";
            this.peUpperLeftCentralIncisor.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peUpperLeftCentralIncisor, 1);
            this.peUpperLeftCentralIncisor.Size = new System.Drawing.Size(42, 109);
            this.peUpperLeftCentralIncisor.TabIndex = 9;
            // 
            // peUpperRightCentralIncisor
            // 
            this.tablePanel15.SetColumn(this.peUpperRightCentralIncisor, 8);
            this.peUpperRightCentralIncisor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peUpperRightCentralIncisor.Location = new System.Drawing.Point(407, 32);
            this.peUpperRightCentralIncisor.Name = "peUpperRightCentralIncisor";
            this.peUpperRightCentralIncisor.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peUpperRightCentralIncisor.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peUpperRightCentralIncisor.Properties.Appearance.Options.UseBackColor = true;
            this.peUpperRightCentralIncisor.Properties.Appearance.Options.UseFont = true;
            this.peUpperRightCentralIncisor.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peUpperRightCentralIncisor.Properties.NullText = " ";
            this.peUpperRightCentralIncisor.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peUpperRightCentralIncisor, 1);
            this.peUpperRightCentralIncisor.Size = new System.Drawing.Size(42, 109);
            this.peUpperRightCentralIncisor.TabIndex = 8;
            // 
            // peUpperRightLateralIncisor
            // 
            this.tablePanel15.SetColumn(this.peUpperRightLateralIncisor, 7);
            this.peUpperRightLateralIncisor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peUpperRightLateralIncisor.Location = new System.Drawing.Point(358, 32);
            this.peUpperRightLateralIncisor.Name = "peUpperRightLateralIncisor";
            this.peUpperRightLateralIncisor.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peUpperRightLateralIncisor.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peUpperRightLateralIncisor.Properties.Appearance.Options.UseBackColor = true;
            this.peUpperRightLateralIncisor.Properties.Appearance.Options.UseFont = true;
            this.peUpperRightLateralIncisor.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peUpperRightLateralIncisor.Properties.NullText = " ";
            this.peUpperRightLateralIncisor.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peUpperRightLateralIncisor, 1);
            this.peUpperRightLateralIncisor.Size = new System.Drawing.Size(42, 109);
            this.peUpperRightLateralIncisor.TabIndex = 7;
            // 
            // peUpperRightCanine
            // 
            this.tablePanel15.SetColumn(this.peUpperRightCanine, 6);
            this.peUpperRightCanine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peUpperRightCanine.Location = new System.Drawing.Point(310, 32);
            this.peUpperRightCanine.Name = "peUpperRightCanine";
            this.peUpperRightCanine.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peUpperRightCanine.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peUpperRightCanine.Properties.Appearance.Options.UseBackColor = true;
            this.peUpperRightCanine.Properties.Appearance.Options.UseFont = true;
            this.peUpperRightCanine.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peUpperRightCanine.Properties.NullText = " ";
            this.peUpperRightCanine.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peUpperRightCanine, 1);
            this.peUpperRightCanine.Size = new System.Drawing.Size(42, 109);
            this.peUpperRightCanine.TabIndex = 6;
            // 
            // peUpperRightFirstPremolar
            // 
            this.tablePanel15.SetColumn(this.peUpperRightFirstPremolar, 5);
            this.peUpperRightFirstPremolar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peUpperRightFirstPremolar.Location = new System.Drawing.Point(261, 32);
            this.peUpperRightFirstPremolar.Name = "peUpperRightFirstPremolar";
            this.peUpperRightFirstPremolar.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peUpperRightFirstPremolar.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peUpperRightFirstPremolar.Properties.Appearance.Options.UseBackColor = true;
            this.peUpperRightFirstPremolar.Properties.Appearance.Options.UseFont = true;
            this.peUpperRightFirstPremolar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peUpperRightFirstPremolar.Properties.NullText = " ";
            this.peUpperRightFirstPremolar.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peUpperRightFirstPremolar, 1);
            this.peUpperRightFirstPremolar.Size = new System.Drawing.Size(42, 109);
            this.peUpperRightFirstPremolar.TabIndex = 5;
            // 
            // peUpperRightSecondPremolar
            // 
            this.tablePanel15.SetColumn(this.peUpperRightSecondPremolar, 4);
            this.peUpperRightSecondPremolar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peUpperRightSecondPremolar.Location = new System.Drawing.Point(213, 32);
            this.peUpperRightSecondPremolar.Name = "peUpperRightSecondPremolar";
            this.peUpperRightSecondPremolar.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peUpperRightSecondPremolar.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peUpperRightSecondPremolar.Properties.Appearance.Options.UseBackColor = true;
            this.peUpperRightSecondPremolar.Properties.Appearance.Options.UseFont = true;
            this.peUpperRightSecondPremolar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peUpperRightSecondPremolar.Properties.NullText = " ";
            this.peUpperRightSecondPremolar.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peUpperRightSecondPremolar, 1);
            this.peUpperRightSecondPremolar.Size = new System.Drawing.Size(42, 109);
            this.peUpperRightSecondPremolar.TabIndex = 4;
            // 
            // peUpperRightFirstMolar
            // 
            this.tablePanel15.SetColumn(this.peUpperRightFirstMolar, 3);
            this.peUpperRightFirstMolar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peUpperRightFirstMolar.Location = new System.Drawing.Point(164, 32);
            this.peUpperRightFirstMolar.Name = "peUpperRightFirstMolar";
            this.peUpperRightFirstMolar.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peUpperRightFirstMolar.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peUpperRightFirstMolar.Properties.Appearance.Options.UseBackColor = true;
            this.peUpperRightFirstMolar.Properties.Appearance.Options.UseFont = true;
            this.peUpperRightFirstMolar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peUpperRightFirstMolar.Properties.NullText = " ";
            this.peUpperRightFirstMolar.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peUpperRightFirstMolar, 1);
            this.peUpperRightFirstMolar.Size = new System.Drawing.Size(42, 109);
            this.peUpperRightFirstMolar.TabIndex = 3;
            // 
            // peUpperRightSecondMolar
            // 
            this.tablePanel15.SetColumn(this.peUpperRightSecondMolar, 2);
            this.peUpperRightSecondMolar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peUpperRightSecondMolar.Location = new System.Drawing.Point(116, 32);
            this.peUpperRightSecondMolar.Name = "peUpperRightSecondMolar";
            this.peUpperRightSecondMolar.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peUpperRightSecondMolar.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peUpperRightSecondMolar.Properties.Appearance.Options.UseBackColor = true;
            this.peUpperRightSecondMolar.Properties.Appearance.Options.UseFont = true;
            this.peUpperRightSecondMolar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peUpperRightSecondMolar.Properties.NullText = " ";
            this.peUpperRightSecondMolar.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peUpperRightSecondMolar, 1);
            this.peUpperRightSecondMolar.Size = new System.Drawing.Size(42, 109);
            this.peUpperRightSecondMolar.TabIndex = 2;
            // 
            // peUpperRightThirdMolar
            // 
            this.tablePanel15.SetColumn(this.peUpperRightThirdMolar, 1);
            this.peUpperRightThirdMolar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.peUpperRightThirdMolar.Location = new System.Drawing.Point(68, 32);
            this.peUpperRightThirdMolar.Name = "peUpperRightThirdMolar";
            this.peUpperRightThirdMolar.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.peUpperRightThirdMolar.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.peUpperRightThirdMolar.Properties.Appearance.Options.UseBackColor = true;
            this.peUpperRightThirdMolar.Properties.Appearance.Options.UseFont = true;
            this.peUpperRightThirdMolar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peUpperRightThirdMolar.Properties.NullText = " ";
            this.peUpperRightThirdMolar.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.tablePanel15.SetRow(this.peUpperRightThirdMolar, 1);
            this.peUpperRightThirdMolar.Size = new System.Drawing.Size(42, 109);
            this.peUpperRightThirdMolar.TabIndex = 1;
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl6.Appearance.Options.UseFont = true;
            this.tablePanel15.SetColumn(this.labelControl6, 0);
            this.labelControl6.Location = new System.Drawing.Point(3, 3);
            this.labelControl6.Name = "labelControl6";
            this.tablePanel15.SetRow(this.labelControl6, 0);
            this.labelControl6.Size = new System.Drawing.Size(102, 23);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "拔牙牙位图：";
            // 
            // tablePanel14
            // 
            this.tablePanel13.SetColumn(this.tablePanel14, 1);
            this.tablePanel14.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 13F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 13F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 13F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 61F)});
            this.tablePanel14.Controls.Add(this.ceMandibularCorrection);
            this.tablePanel14.Controls.Add(this.ceMaxillaryCorrection);
            this.tablePanel14.Controls.Add(this.ceFullMouthCorrection);
            this.tablePanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel14.Location = new System.Drawing.Point(9, 0);
            this.tablePanel14.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel14.Name = "tablePanel14";
        }
    }
}

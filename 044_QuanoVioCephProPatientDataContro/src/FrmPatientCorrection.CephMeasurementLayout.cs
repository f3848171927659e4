using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using QuanoVio.CephNex.Common;
using QuanoVio.CephNex.Components;
using QuanoVio.CephNEX.Sync;
using QuanoVio.CephNex.LocalEntity;
using QuanoVio.CephPro.CloudStore;
using QuanoVio.CephPro.Config;
using QuanoVio.CephPro.Entity;
using QuanoVio.CephPro.Utility;
using NLog;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;
using QuanoVio.CephNex.Service;
using QuanoVio.CephPro.CloudDiagnosis;
using DevExpress.XtraEditors.Controls;
using QuanoVio.ImageUtility;
using Dicom.IO.Buffer;

namespace QuanoVio.CephPro.PatientDataControl
{
    /// <summary>
    /// 病例校正界面
    /// </summary>
    public partial class FrmPatientCorrection : XtraForm
    {
        /// <summary>
        /// 组件初始化2
        /// </summary>
        private void InitializeComponentPart2()
        {
            //
            // btnSave
            //
            this.btnSave.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.Appearance.Options.UseFont = true;
            this.tablePanel2.SetColumn(this.btnSave, 1);
            this.btnSave.Location = new System.Drawing.Point(540, 15);
            this.btnSave.Name = "btnSave";
            this.tablePanel2.SetRow(this.btnSave, 0);
            this.btnSave.Size = new System.Drawing.Size(105, 40);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            //
            // 牙列治疗方式
            // 
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.groupControl2, 1);
            this.groupControl2.Controls.Add(this.tablePanel13);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            this.groupControl2.Location = new System.Drawing.Point(19, 572);
            this.groupControl2.Margin = new System.Windows.Forms.Padding(0);
            this.groupControl2.Name = "groupControl2";
            this.tablePanel1.SetRow(this.groupControl2, 2);
            this.groupControl2.Size = new System.Drawing.Size(926, 930);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "牙列治疗方式";
            // 
            // tablePanel13
            // 
            this.tablePanel13.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 98F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F)});
            this.tablePanel13.Controls.Add(this.tablePanel20);
            this.tablePanel13.Controls.Add(this.tablePanel19);
            this.tablePanel13.Controls.Add(this.tablePanel18);
            this.tablePanel13.Controls.Add(this.tablePanel17);
            this.tablePanel13.Controls.Add(this.tablePanel16);
            this.tablePanel13.Controls.Add(this.tablePanel15);
            this.tablePanel13.Controls.Add(this.tablePanel14);
            this.tablePanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel13.Location = new System.Drawing.Point(2, 30);
            this.tablePanel13.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel13.Name = "tablePanel13";
            this.tablePanel13.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 40F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 20F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 18F)});
            this.tablePanel13.Size = new System.Drawing.Size(922, 898);
            this.tablePanel13.TabIndex = 0;
            // 
            // tablePanel20
            // 
            this.tablePanel13.SetColumn(this.tablePanel20, 1);
            this.tablePanel20.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 13.5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 86.5F)});
            this.tablePanel20.Controls.Add(this.tablePanel31);
            this.tablePanel20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel20.Location = new System.Drawing.Point(9, 737);
            this.tablePanel20.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel20.Name = "tablePanel20";
            this.tablePanel13.SetRow(this.tablePanel20, 7);
            this.tablePanel20.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 90F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 10F)});
            this.tablePanel20.Size = new System.Drawing.Size(904, 161);
            this.tablePanel20.TabIndex = 6;
            // 
            // tablePanel31
            // 
            this.tablePanel20.SetColumn(this.tablePanel31, 1);
            this.tablePanel31.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel31.Controls.Add(this.tablePanel37);
            this.tablePanel31.Controls.Add(this.tablePanel36);
            this.tablePanel31.Controls.Add(this.tablePanel35);
            this.tablePanel31.Controls.Add(this.tablePanel34);
            this.tablePanel31.Controls.Add(this.tablePanel33);
            this.tablePanel31.Controls.Add(this.tablePanel32);
            this.tablePanel31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel31.Location = new System.Drawing.Point(122, 0);
            this.tablePanel31.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel31.Name = "tablePanel31";
            this.tablePanel20.SetRow(this.tablePanel31, 0);
            this.tablePanel31.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 16F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 16F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 16F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 16F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 16F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 16F)});
            this.tablePanel31.Size = new System.Drawing.Size(782, 149);
            this.tablePanel31.TabIndex = 0;
            // 
            // tablePanel37
            // 
            this.tablePanel31.SetColumn(this.tablePanel37, 0);
            this.tablePanel37.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 44F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 44F)});
            this.tablePanel37.Controls.Add(this.labelControl33);
            this.tablePanel37.Controls.Add(this.teMPFH3Measurement);
            this.tablePanel37.Controls.Add(this.teMPFH3StandardValue);
            this.tablePanel37.Location = new System.Drawing.Point(0, 125);
            this.tablePanel37.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel37.Name = "tablePanel37";
            this.tablePanel31.SetRow(this.tablePanel37, 5);
            this.tablePanel37.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel37.Size = new System.Drawing.Size(782, 24);
            this.tablePanel37.TabIndex = 3;
            // 
            // labelControl33
            // 
            this.labelControl33.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl33.Appearance.Options.UseFont = true;
            this.tablePanel37.SetColumn(this.labelControl33, 1);
            this.labelControl33.Location = new System.Drawing.Point(19, 3);
            this.labelControl33.Name = "labelControl33";
            this.tablePanel37.SetRow(this.labelControl33, 0);
            this.labelControl33.Size = new System.Drawing.Size(47, 21);
            this.labelControl33.TabIndex = 2;
            this.labelControl33.Text = "MPFH";
            // 
            // teMPFH3Measurement
            // 
            this.tablePanel37.SetColumn(this.teMPFH3Measurement, 3);
            this.teMPFH3Measurement.Location = new System.Drawing.Point(439, 1);
            this.teMPFH3Measurement.Margin = new System.Windows.Forms.Padding(1);
            this.teMPFH3Measurement.Name = "teMPFH3Measurement";
            this.teMPFH3Measurement.Properties.AllowFocused = false;
            this.teMPFH3Measurement.Properties.Appearance.BackColor = System.Drawing.Color.DarkGray;
            this.teMPFH3Measurement.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.teMPFH3Measurement.Properties.Appearance.Options.UseBackColor = true;
            this.teMPFH3Measurement.Properties.Appearance.Options.UseFont = true;
            this.tablePanel37.SetRow(this.teMPFH3Measurement, 0);
            this.teMPFH3Measurement.Size = new System.Drawing.Size(342, 28);
            this.teMPFH3Measurement.TabIndex = 1;
            // 
            // teMPFH3StandardValue
            // 
            this.tablePanel37.SetColumn(this.teMPFH3StandardValue, 2);
            this.teMPFH3StandardValue.Location = new System.Drawing.Point(95, 1);
            this.teMPFH3StandardValue.Margin = new System.Windows.Forms.Padding(1);
            this.teMPFH3StandardValue.Name = "teMPFH3StandardValue";
            this.teMPFH3StandardValue.Properties.AllowFocused = false;
            this.teMPFH3StandardValue.Properties.Appearance.BackColor = System.Drawing.Color.DarkGray;
            this.teMPFH3StandardValue.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.teMPFH3StandardValue.Properties.Appearance.Options.UseBackColor = true;
            this.teMPFH3StandardValue.Properties.Appearance.Options.UseFont = true;
            this.tablePanel37.SetRow(this.teMPFH3StandardValue, 0);
            this.teMPFH3StandardValue.Size = new System.Drawing.Size(342, 28);
            this.teMPFH3StandardValue.TabIndex = 0;
            // 
            // tablePanel36
            // 
            this.tablePanel31.SetColumn(this.tablePanel36, 0);
            this.tablePanel36.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 44F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 44F)});
            this.tablePanel36.Controls.Add(this.labelControl32);
            this.tablePanel36.Controls.Add(this.teMPFH2Measurement);
            this.tablePanel36.Controls.Add(this.teMPFH2StandardValue);
            this.tablePanel36.Location = new System.Drawing.Point(0, 100);
            this.tablePanel36.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel36.Name = "tablePanel36";
            this.tablePanel31.SetRow(this.tablePanel36, 4);
            this.tablePanel36.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel36.Size = new System.Drawing.Size(782, 25);
            this.tablePanel36.TabIndex = 3;
            // 
            // labelControl32
            // 
            this.labelControl32.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl32.Appearance.Options.UseFont = true;
            this.tablePanel36.SetColumn(this.labelControl32, 1);
            this.labelControl32.Location = new System.Drawing.Point(19, 3);
            this.labelControl32.Name = "labelControl32";
            this.tablePanel36.SetRow(this.labelControl32, 0);
            this.labelControl32.Size = new System.Drawing.Size(47, 21);
            this.labelControl32.TabIndex = 2;
            this.labelControl32.Text = "MPFH";
            // 
            // teMPFH2Measurement
            // 
            this.tablePanel36.SetColumn(this.teMPFH2Measurement, 3);
            this.teMPFH2Measurement.Location = new System.Drawing.Point(439, 1);
            this.teMPFH2Measurement.Margin = new System.Windows.Forms.Padding(1);
            this.teMPFH2Measurement.Name = "teMPFH2Measurement";
            this.teMPFH2Measurement.Properties.AllowFocused = false;
            this.teMPFH2Measurement.Properties.Appearance.BackColor = System.Drawing.Color.DarkGray;
            this.teMPFH2Measurement.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.teMPFH2Measurement.Properties.Appearance.Options.UseBackColor = true;
            this.teMPFH2Measurement.Properties.Appearance.Options.UseFont = true;
            this.tablePanel36.SetRow(this.teMPFH2Measurement, 0);
            this.teMPFH2Measurement.Size = new System.Drawing.Size(342, 28);
            this.teMPFH2Measurement.TabIndex = 1;
            // 
            // teMPFH2StandardValue
            // 
            this.tablePanel36.SetColumn(this.teMPFH2StandardValue, 2);
            this.teMPFH2StandardValue.Location = new System.Drawing.Point(95, 1);
            this.teMPFH2StandardValue.Margin = new System.Windows.Forms.Padding(1);
            this.teMPFH2StandardValue.Name = "teMPFH2StandardValue";
            this.teMPFH2StandardValue.Properties.AllowFocused = false;
            this.teMPFH2StandardValue.Properties.Appearance.BackColor = System.Drawing.Color.DarkGray;
            this.teMPFH2StandardValue.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.teMPFH2StandardValue.Properties.Appearance.Options.UseBackColor = true;
            this.teMPFH2StandardValue.Properties.Appearance.Options.UseFont = true;
            this.tablePanel36.SetRow(this.teMPFH2StandardValue, 0);
            this.teMPFH2StandardValue.Size = new System.Drawing.Size(342, 28);
            this.teMPFH2StandardValue.TabIndex = 0;
            // 
            // tablePanel35
            // 
            this.tablePanel31.SetColumn(this.tablePanel35, 0);
            this.tablePanel35.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 44F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 44F)});
            this.tablePanel35.Controls.Add(this.labelControl31);
            this.tablePanel35.Controls.Add(this.teMPFH1Measurement);
            this.tablePanel35.Controls.Add(this.teMPFH1StandardValue);
            this.tablePanel35.Location = new System.Drawing.Point(0, 75);
            this.tablePanel35.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel35.Name = "tablePanel35";
            this.tablePanel31.SetRow(this.tablePanel35, 3);
            this.tablePanel35.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel35.Size = new System.Drawing.Size(782, 25);
            this.tablePanel35.TabIndex = 3;
            // 
            // labelControl31
            // 
            this.labelControl31.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl31.Appearance.Options.UseFont = true;
            this.tablePanel35.SetColumn(this.labelControl31, 1);
            this.labelControl31.Location = new System.Drawing.Point(19, 3);
            this.labelControl31.Name = "labelControl31";
            this.tablePanel35.SetRow(this.labelControl31, 0);
            this.labelControl31.Size = new System.Drawing.Size(47, 21);
            this.labelControl31.TabIndex = 2;
            this.labelControl31.Text = "MPFH";
            // 
            // teMPFH1Measurement
            // 
            this.tablePanel35.SetColumn(this.teMPFH1Measurement, 3);
            this.teMPFH1Measurement.Location = new System.Drawing.Point(439, 1);
            this.teMPFH1Measurement.Margin = new System.Windows.Forms.Padding(1);
            this.teMPFH1Measurement.Name = "teMPFH1Measurement";
            this.teMPFH1Measurement.Properties.AllowFocused = false;
            this.teMPFH1Measurement.Properties.Appearance.BackColor = System.Drawing.Color.DarkGray;
            this.teMPFH1Measurement.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.teMPFH1Measurement.Properties.Appearance.Options.UseBackColor = true;
            this.teMPFH1Measurement.Properties.Appearance.Options.UseFont = true;
            this.tablePanel35.SetRow(this.teMPFH1Measurement, 0);
            this.teMPFH1Measurement.Size = new System.Drawing.Size(342, 28);
            this.teMPFH1Measurement.TabIndex = 1;
            // 
            // teMPFH1StandardValue
            // 
            this.tablePanel35.SetColumn(this.teMPFH1StandardValue, 2);
            this.teMPFH1StandardValue.Location = new System.Drawing.Point(95, 1);
            this.teMPFH1StandardValue.Margin = new System.Windows.Forms.Padding(1);
            this.teMPFH1StandardValue.Name = "teMPFH1StandardValue";
            this.teMPFH1StandardValue.Properties.AllowFocused = false;
            this.teMPFH1StandardValue.Properties.Appearance.BackColor = System.Drawing.Color.DarkGray;
            this.teMPFH1StandardValue.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.teMPFH1StandardValue.Properties.Appearance.Options.UseBackColor = true;
            this.teMPFH1StandardValue.Properties.Appearance.Options.UseFont = true;
            this.tablePanel35.SetRow(this.teMPFH1StandardValue, 0);
            this.teMPFH1StandardValue.Size = new System.Drawing.Size(342, 28);
            this.teMPFH1StandardValue.TabIndex = 0;
            // 
            // tablePanel34
            // 
            this.tablePanel31.SetColumn(this.tablePanel34, 0);
            this.tablePanel34.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 44F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 44F)});
            this.tablePanel34.Controls.Add(this.labelControl30);
            this.tablePanel34.Controls.Add(this.teANBMeasurement);
            this.tablePanel34.Controls.Add(this.teANBStandardValue);
            this.tablePanel34.Location = new System.Drawing.Point(0, 50);
            this.tablePanel34.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel34.Name = "tablePanel34";
            this.tablePanel31.SetRow(this.tablePanel34, 2);
            this.tablePanel34.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel34.Size = new System.Drawing.Size(782, 25);
            this.tablePanel34.TabIndex = 3;
            // 
            // labelControl30
            // 
            this.labelControl30.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl30.Appearance.Options.UseFont = true;
            this.tablePanel34.SetColumn(this.labelControl30, 1);
            this.labelControl30.Location = new System.Drawing.Point(19, 3);
            this.labelControl30.Name = "labelControl30";
            this.tablePanel34.SetRow(this.labelControl30, 0);
            this.labelControl30.Size = new System.Drawing.Size(34, 21);
            this.labelControl30.TabIndex = 2;
            this.labelControl30.Text = "ANB";
            // 
            // teANBMeasurement
            // 
            this.tablePanel34.SetColumn(this.teANBMeasurement, 3);
            this.teANBMeasurement.Location = new System.Drawing.Point(439, 1);
            this.teANBMeasurement.Margin = new System.Windows.Forms.Padding(1);
            this.teANBMeasurement.Name = "teANBMeasurement";
            this.teANBMeasurement.Properties.AllowFocused = false;
            this.teANBMeasurement.Properties.Appearance.BackColor = System.Drawing.Color.DarkGray;
            this.teANBMeasurement.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.teANBMeasurement.Properties.Appearance.Options.UseBackColor = true;
            this.teANBMeasurement.Properties.Appearance.Options.UseFont = true;
            this.tablePanel34.SetRow(this.teANBMeasurement, 0);
            this.teANBMeasurement.Size = new System.Drawing.Size(342, 28);
            this.teANBMeasurement.TabIndex = 1;
            // 
            // teANBStandardValue
            // 
            this.tablePanel34.SetColumn(this.teANBStandardValue, 2);
            this.teANBStandardValue.Location = new System.Drawing.Point(95, 1);
            this.teANBStandardValue.Margin = new System.Windows.Forms.Padding(1);
            this.teANBStandardValue.Name = "teANBStandardValue";
            this.teANBStandardValue.Properties.AllowFocused = false;
            this.teANBStandardValue.Properties.Appearance.BackColor = System.Drawing.Color.DarkGray;
            this.teANBStandardValue.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.teANBStandardValue.Properties.Appearance.Options.UseBackColor = true;
            this.teANBStandardValue.Properties.Appearance.Options.UseFont = true;
            this.tablePanel34.SetRow(this.teANBStandardValue, 0);
            this.teANBStandardValue.Size = new System.Drawing.Size(342, 28);
            this.teANBStandardValue.TabIndex = 0;
            // 
            // tablePanel33
            // 
            this.tablePanel31.SetColumn(this.tablePanel33, 0);
            this.tablePanel33.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 44F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 44F)});
            this.tablePanel33.Controls.Add(this.labelControl29);
            this.tablePanel33.Controls.Add(this.teSNBMeasurement);
            this.tablePanel33.Controls.Add(this.teSNBStandardValue);
            this.tablePanel33.Location = new System.Drawing.Point(0, 25);
            this.tablePanel33.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel33.Name = "tablePanel33";
            this.tablePanel31.SetRow(this.tablePanel33, 1);
            this.tablePanel33.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel33.Size = new System.Drawing.Size(782, 25);
            this.tablePanel33.TabIndex = 1;
            // 
            // labelControl29
            // 
            this.labelControl29.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl29.Appearance.Options.UseFont = true;
            this.tablePanel33.SetColumn(this.labelControl29, 1);
            this.labelControl29.Location = new System.Drawing.Point(19, 3);
            this.labelControl29.Name = "labelControl29";
            this.tablePanel33.SetRow(this.labelControl29, 0);
            this.labelControl29.Size = new System.Drawing.Size(32, 21);
            this.labelControl29.TabIndex = 2;
            this.labelControl29.Text = "SNB";
            // 
            // teSNBMeasurement
            // 
            this.tablePanel33.SetColumn(this.teSNBMeasurement, 3);
            this.teSNBMeasurement.Location = new System.Drawing.Point(439, 1);
            this.teSNBMeasurement.Margin = new System.Windows.Forms.Padding(1);
            this.teSNBMeasurement.Name = "teSNBMeasurement";
            this.teSNBMeasurement.Properties.AllowFocused = false;
            this.teSNBMeasurement.Properties.Appearance.BackColor = System.Drawing.Color.DarkGray;
            this.teSNBMeasurement.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.teSNBMeasurement.Properties.Appearance.Options.UseBackColor = true;
            this.teSNBMeasurement.Properties.Appearance.Options.UseFont = true;
            this.tablePanel33.SetRow(this.teSNBMeasurement, 0);
            this.teSNBMeasurement.Size = new System.Drawing.Size(342, 28);
            this.teSNBMeasurement.TabIndex = 1;
            // 
            // teSNBStandardValue
            // 
            this.tablePanel33.SetColumn(this.teSNBStandardValue, 2);
            this.teSNBStandardValue.Location = new System.Drawing.Point(95, 1);
            this.teSNBStandardValue.Margin = new System.Windows.Forms.Padding(1);
            this.teSNBStandardValue.Name = "teSNBStandardValue";
            this.teSNBStandardValue.Properties.AllowFocused = false;
            this.teSNBStandardValue.Properties.Appearance.BackColor = System.Drawing.Color.DarkGray;
            this.teSNBStandardValue.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.teSNBStandardValue.Properties.Appearance.Options.UseBackColor = true;
            this.teSNBStandardValue.Properties.Appearance.Options.UseFont = true;
            this.tablePanel33.SetRow(this.teSNBStandardValue, 0);
            this.teSNBStandardValue.Size = new System.Drawing.Size(342, 28);
            this.teSNBStandardValue.TabIndex = 0;
            // 
            // tablePanel32
            // 
            this.tablePanel31.SetColumn(this.tablePanel32, 0);
            this.tablePanel32.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 2F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 10F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 44F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 44F)});
            this.tablePanel32.Controls.Add(this.labelControl28);
            this.tablePanel32.Controls.Add(this.teSNAMeasurement);
            this.tablePanel32.Controls.Add(this.teSNAStandardValue);
            this.tablePanel32.Location = new System.Drawing.Point(0, 0);
            this.tablePanel32.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel32.Name = "tablePanel32";
            this.tablePanel31.SetRow(this.tablePanel32, 0);
            this.tablePanel32.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel32.Size = new System.Drawing.Size(782, 25);
            this.tablePanel32.TabIndex = 0;
            // 
            // labelControl28
            // 
            this.labelControl28.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl28.Appearance.Options.UseFont = true;
            this.tablePanel32.SetColumn(this.labelControl28, 1);
            this.labelControl28.Location = new System.Drawing.Point(19, 3);
            this.labelControl28.Name = "labelControl28";
            this.tablePanel32.SetRow(this.labelControl28, 0);
            this.labelControl28.Size = new System.Drawing.Size(33, 21);
            this.labelControl28.TabIndex = 2;
            this.labelControl28.Text = "SNA";
            // 
            // teSNAMeasurement
            // 
            this.tablePanel32.SetColumn(this.teSNAMeasurement, 3);
            this.teSNAMeasurement.Location = new System.Drawing.Point(439, 1);
            this.teSNAMeasurement.Margin = new System.Windows.Forms.Padding(1);
            this.teSNAMeasurement.Name = "teSNAMeasurement";
            this.teSNAMeasurement.Properties.AllowFocused = false;
            this.teSNAMeasurement.Properties.Appearance.BackColor = System.Drawing.Color.DarkGray;
            this.teSNAMeasurement.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.teSNAMeasurement.Properties.Appearance.Options.UseBackColor = true;
            this.teSNAMeasurement.Properties.Appearance.Options.UseFont = true;
            this.tablePanel32.SetRow(this.teSNAMeasurement, 0);
            this.teSNAMeasurement.Size = new System.Drawing.Size(342, 28);
            this.teSNAMeasurement.TabIndex = 1;
            // 
            // teSNAStandardValue
            // 
            this.tablePanel32.SetColumn(this.teSNAStandardValue, 2);
            this.teSNAStandardValue.Location = new System.Drawing.Point(95, 1);
            this.teSNAStandardValue.Margin = new System.Windows.Forms.Padding(1);
            this.teSNAStandardValue.Name = "teSNAStandardValue";
            this.teSNAStandardValue.Properties.AllowFocused = false;
            this.teSNAStandardValue.Properties.Appearance.BackColor = System.Drawing.Color.DarkGray;
            this.teSNAStandardValue.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.teSNAStandardValue.Properties.Appearance.Options.UseBackColor = true;
            this.teSNAStandardValue.Properties.Appearance.Options.UseFont = true;
            this.tablePanel32.SetRow(this.teSNAStandardValue, 0);
            this.teSNAStandardValue.Size = new System.Drawing.Size(342, 28);
            this.teSNAStandardValue.TabIndex = 0;
            // 
            // tablePanel19
            // 
            this.tablePanel13.SetColumn(this.tablePanel19, 1);
            this.tablePanel19.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 38F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 36F)});
            this.tablePanel19.Controls.Add(this.labelControl27);
            this.tablePanel19.Controls.Add(this.labelControl26);
            this.tablePanel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel19.Location = new System.Drawing.Point(9, 692);
            this.tablePanel19.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel19.Name = "tablePanel19";
            this.tablePanel13.SetRow(this.tablePanel19, 6);
            this.tablePanel19.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel19.Size = new System.Drawing.Size(904, 45);
            this.tablePanel19.TabIndex = 5;
            // 
            // labelControl27
            // 
            this.labelControl27.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl27.Appearance.Options.UseFont = true;
            this.tablePanel19.SetColumn(this.labelControl27, 2);
            this.labelControl27.Location = new System.Drawing.Point(582, 11);
            this.labelControl27.Name = "labelControl27";
            this.tablePanel19.SetRow(this.labelControl27, 0);
            this.labelControl27.Size = new System.Drawing.Size(51, 23);
            this.labelControl27.TabIndex = 1;
            this.labelControl27.Text = "测量值";
            // 
            // labelControl26
            // 
            this.labelControl26.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl26.Appearance.Options.UseFont = true;
            this.tablePanel19.SetColumn(this.labelControl26, 1);
            this.labelControl26.Location = new System.Drawing.Point(238, 11);
            this.labelControl26.Name = "labelControl26";
            this.tablePanel19.SetRow(this.labelControl26, 0);
            this.labelControl26.Size = new System.Drawing.Size(102, 23);
            this.labelControl26.TabIndex = 0;
            this.labelControl26.Text = "标准值及方差";
            // 
            // tablePanel18
            // 
            this.tablePanel13.SetColumn(this.tablePanel18, 1);
            this.tablePanel18.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 12F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 23F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 63F)});
            this.tablePanel18.Controls.Add(this.cbeAddHeadSideResult);
            this.tablePanel18.Controls.Add(this.labelControl25);
            this.tablePanel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel18.Location = new System.Drawing.Point(9, 629);
            this.tablePanel18.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel18.Name = "tablePanel18";
            this.tablePanel13.SetRow(this.tablePanel18, 4);
            this.tablePanel18.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel18.Size = new System.Drawing.Size(904, 45);
            this.tablePanel18.TabIndex = 4;
            // 
            // cbeAddHeadSideResult
            // 
            this.tablePanel18.SetColumn(this.cbeAddHeadSideResult, 1);
            this.cbeAddHeadSideResult.Location = new System.Drawing.Point(112, 8);
            this.cbeAddHeadSideResult.Margin = new System.Windows.Forms.Padding(1);
            this.cbeAddHeadSideResult.Name = "cbeAddHeadSideResult";
            this.cbeAddHeadSideResult.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbeAddHeadSideResult.Properties.Appearance.Options.UseFont = true;
            this.cbeAddHeadSideResult.Properties.AppearanceDropDown.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbeAddHeadSideResult.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cbeAddHeadSideResult.Properties.AppearanceFocused.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbeAddHeadSideResult.Properties.AppearanceFocused.Options.UseFont = true;
            this.cbeAddHeadSideResult.Properties.AppearanceItemHighlight.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbeAddHeadSideResult.Properties.AppearanceItemHighlight.Options.UseFont = true;
            this.cbeAddHeadSideResult.Properties.AppearanceItemSelected.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbeAddHeadSideResult.Properties.AppearanceItemSelected.Options.UseFont = true;
            this.cbeAddHeadSideResult.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tablePanel18.SetRow(this.cbeAddHeadSideResult, 0);
            this.cbeAddHeadSideResult.Size = new System.Drawing.Size(210, 28);
            this.cbeAddHeadSideResult.TabIndex = 1;
            // 
            // labelControl25
            // 
            this.labelControl25.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl25.Appearance.Options.UseFont = true;
            this.tablePanel18.SetColumn(this.labelControl25, 0);
            this.labelControl25.Location = new System.Drawing.Point(3, 11);
            this.labelControl25.Name = "labelControl25";
            this.tablePanel18.SetRow(this.labelControl25, 0);
            this.labelControl25.Size = new System.Drawing.Size(102, 23);
            this.labelControl25.TabIndex = 0;
            this.labelControl25.Text = "添加头侧结果";
            // 
            // tablePanel17
            // 
            this.tablePanel13.SetColumn(this.tablePanel17, 1);
            this.tablePanel17.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 12F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 43.5F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 43.5F)});
            this.tablePanel17.Controls.Add(this.teOther);
            this.tablePanel17.Controls.Add(this.panelControl10);
            this.tablePanel17.Controls.Add(this.panelControl9);
            this.tablePanel17.Controls.Add(this.panelControl8);
            this.tablePanel17.Controls.Add(this.panelControl7);
            this.tablePanel17.Controls.Add(this.panelControl6);
            this.tablePanel17.Controls.Add(this.panelControl5);
            this.tablePanel17.Controls.Add(this.panelControl4);
            this.tablePanel17.Controls.Add(this.panelControl3);
            this.tablePanel17.Controls.Add(this.panelControl2);
            this.tablePanel17.Controls.Add(this.panelControl1);
            this.tablePanel17.Controls.Add(this.labelControl14);
            this.tablePanel17.Controls.Add(this.labelControl13);
            this.tablePanel17.Controls.Add(this.labelControl12);
            this.tablePanel17.Controls.Add(this.labelControl11);
            this.tablePanel17.Controls.Add(this.labelControl10);
            this.tablePanel17.Controls.Add(this.labelControl9);
            this.tablePanel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel17.Location = new System.Drawing.Point(9, 449);
            this.tablePanel17.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel17.Name = "tablePanel17";
            this.tablePanel13.SetRow(this.tablePanel17, 3);
            this.tablePanel17.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 12.5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 12.5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 12.5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 12.5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 12.5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 12.5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 12.5F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 12.5F)});
            this.tablePanel17.Size = new System.Drawing.Size(904, 180);
            this.tablePanel17.TabIndex = 3;
            // 
            // teOther
            // 
            this.tablePanel17.SetColumn(this.teOther, 2);
            this.tablePanel17.SetColumnSpan(this.teOther, 2);
            this.teOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teOther.Location = new System.Drawing.Point(118, 140);
            this.teOther.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.teOther.Name = "teOther";
            this.teOther.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.teOther.Properties.Appearance.Options.UseFont = true;
            this.teOther.Properties.AutoHeight = false;
            this.tablePanel17.SetRow(this.teOther, 6);
            this.tablePanel17.SetRowSpan(this.teOther, 2);
            this.teOther.Size = new System.Drawing.Size(786, 38);
            this.teOther.TabIndex = 17;
            // 
            // panelControl10
            // 
            this.tablePanel17.SetColumn(this.panelControl10, 3);
            this.panelControl10.Controls.Add(this.tablePanel30);
            this.panelControl10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl10.Location = new System.Drawing.Point(511, 115);
            this.panelControl10.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl10.Name = "panelControl10";
            this.tablePanel17.SetRow(this.panelControl10, 5);
            this.panelControl10.Size = new System.Drawing.Size(393, 23);
            this.panelControl10.TabIndex = 16;
            // 
            // tablePanel30
            // 
            this.tablePanel30.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 33F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 25F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 42F)});
            this.tablePanel30.Controls.Add(this.labelControl24);
            this.tablePanel30.Controls.Add(this.teLowerGap);
            this.tablePanel30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel30.Location = new System.Drawing.Point(2, 2);
            this.tablePanel30.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel30.Name = "tablePanel30";
            this.tablePanel30.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel30.Size = new System.Drawing.Size(389, 19);
            this.tablePanel30.TabIndex = 1;
            // 
            // labelControl24
            // 
            this.labelControl24.Appearance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelControl24.Appearance.Options.UseFont = true;
            this.tablePanel30.SetColumn(this.labelControl24, 2);
            this.labelControl24.Location = new System.Drawing.Point(227, 0);
            this.labelControl24.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelControl24.Name = "labelControl24";
            this.tablePanel30.SetRow(this.labelControl24, 0);
            this.labelControl24.Size = new System.Drawing.Size(26, 20);
            this.labelControl24.TabIndex = 4;
            this.labelControl24.Text = "mm";
            // 
            // teLowerGap
            // 
            this.tablePanel30.SetColumn(this.teLowerGap, 1);
        }
    }
}

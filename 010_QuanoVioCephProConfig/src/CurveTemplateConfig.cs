/*
 * Manages which curve templates are selected and in what order, stored as ZoneType integers
 * through LvIpsConfigService. GetCurveList turns the stored integers into display items with a
 * translated name, GetComplementCurveList lists the real zone types not stored, and
 * SaveCurveTemplates writes a list back as integers in its order. The lazily built Instance fills
 * SelectedCurves from GetCurveList once, on first access. Template pictures come from the
 * assembly's embedded resources, looked up by the ZoneType member name.
 */
using DevExpress.XtraEditors;
using QuanoVio.CephNex.Common.Result;
using QuanoVio.CephNex.Service;
using QuanoVio.I18N;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace QuanoVio.CephPro.Config
{
    /// <summary>
    /// NoType is -1, so the real zones are 0 to 8 in declaration order. The service stores these
    /// integers, so reordering or inserting members changes what saved data means.
    /// </summary>
    public enum ZoneType
    {
        NoType = -1,
        ExternalEarOutline,
        Orbit,
        NasalBone,
        Ephippium,
        PTM,
        UpperJaw,
        Chin,
        LowerJaw,
        SoftLine
    }
    public class CurveTemplateConfig
    {
        private static CurveTemplateConfig instance;
        /// <summary>
        /// The first access builds the instance and copies GetCurveList into SelectedCurves. If the
        /// service read fails at that moment, SelectedCurves is null from then on.
        /// </summary>
        public static CurveTemplateConfig Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new CurveTemplateConfig();
                    instance.SelectedCurves = instance.GetCurveList();
                }
                return instance;
            }
        }
        public List<CurveTemplateDisplay> SelectedCurves = new List<CurveTemplateDisplay>();//选中的曲线图标(根据拍摄页面的顺序选择)
        /// <summary>
        /// 获取参数列表
        /// </summary>
        /// <returns></returns>
        public List<CurveTemplateDisplay> GetCurveList()
        {
            // A failure shows the translated service error in a message box and returns null, so
            // callers must expect null as well as an empty list.
            Result<List<int>> items = LvIpsConfigService.GetCurveTemplates();
            if (!items.Success)
            {
                 XtraMessageBox.Show(I18N.I18N._(items.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            var zoneTypes = items.ResultInfo;
            var curveList = new List<CurveTemplateDisplay>();
            zoneTypes.ForEach(i =>
            {
                // Enum.Parse on a numeric string also accepts numbers outside the enum. For
                // example, 42 becomes (ZoneType)42 and gets GetTypeName's fallback label instead
                // of throwing.
                var type = (ZoneType)Enum.Parse(typeof(ZoneType), i.ToString());
                curveList.Add(new CurveTemplateDisplay() { Name = GetTypeName(type), Type = type });
            });

            return curveList;
        }
        public List<CurveTemplateDisplay> GetComplementCurveList()
        {
            Result<List<int>> items = LvIpsConfigService.GetCurveTemplates();
            if (!items.Success)
            {
                 XtraMessageBox.Show(I18N.I18N._(items.Error.message), I18N.I18N._("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            var zoneTypes = items.ResultInfo;
            var complementTypes = new List<CurveTemplateDisplay>();
            // GetValues counts ten members including NoType, so i runs from 0 to 8 and covers
            // every real zone. With stored values 0 and 5, the result is Orbit, NasalBone,
            // Ephippium, PTM, Chin, LowerJaw and SoftLine, in enum order.
            for (int i = 0; i < Enum.GetValues(typeof(ZoneType)).Length - 1; i++)
            {
                if (!zoneTypes.Contains(i))
                {
                    var type = (ZoneType)Enum.Parse(typeof(ZoneType), i.ToString());
                    complementTypes.Add(new CurveTemplateDisplay() { Name = GetTypeName(type), Type = type }); 
                }
            }
            return complementTypes;
        }
        /// <summary>
        /// The as cast turns a missing or non-image resource into null.
        /// </summary>
        public Image GetTemplateImage(string name)
        {
            return this.ReadFromResourceFile(name) as Image;
        }
        /// <summary>
        /// The resource names match the ZoneType member names, so each real zone has a picture and
        /// NoType yields null.
        /// </summary>
        public Image GetTemplateImage(ZoneType type)
        {
            return GetTemplateImage(type.ToString());
        }

        public void SaveCurveTemplates(List<CurveTemplateDisplay> list)
        {
            // Only each item's Type is saved, in list order. Name is not stored and is rebuilt
            // from the type on the next read.
            LvIpsConfigService.SaveCurveTemplates(list.Select(i=>(int)(i.Type)).ToList());
        }

        /// <summary>
        /// NoType and any value outside the enum fall to the default label.
        /// </summary>
        private string GetTypeName(ZoneType type)
        {
            switch (type)
            {
                case ZoneType.Chin:
                    return I18N.I18N._("下颏");
                case ZoneType.UpperJaw:
                    return I18N.I18N._("上颌骨");
                case ZoneType.LowerJaw:
                    return I18N.I18N._("下颌骨");
                case ZoneType.Orbit:
                    return I18N.I18N._("眶缘");
                case ZoneType.Ephippium:
                    return I18N.I18N._("垂体窝");
                case ZoneType.NasalBone:
                    return I18N.I18N._("鼻骨");
                case ZoneType.PTM:
                    return I18N.I18N._("翼上颌裂");
                case ZoneType.ExternalEarOutline:
                    return I18N.I18N._("耳道轮廓");
                case ZoneType.SoftLine:
                    return I18N.I18N._("软组织轮廓");
                default:
                    return I18N.I18N._("无");
            }
        }
        private object ReadFromResourceFile(string resName)
        {
            try
            {
                ResourceManager rmg = null;

                // Uses the same base name as the generated Resources class. GetObject gives null
                // for a name with no resource, and any exception also becomes null, so callers
                // cannot tell the two cases apart.
                rmg = new ResourceManager("QuanoVio.CephPro.Config.Properties.Resources", typeof(QuanoVio.CephPro.Config.Properties.Resources).Assembly);
                return rmg.GetObject(resName);
            }
            catch (Exception )
            {
                return null;
            }
        }
    }

    public class CurveTemplateDisplay
    {
        public string Name { get; set; }
        public ZoneType Type { get; set; }
    }
}

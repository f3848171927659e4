/*
 * Works out reference values for facial measurement items as "mean±sd" text, picked by patient sex
 * and a dental-age flag, and judges a measured value against such a reference to produce clinical
 * descriptions and a status flag. GetPatientStandResult and GetMeanAndSdFromItem make the same
 * choice of fields from an ItemVO: the first joins them into text and also stores that text on the
 * item, and the second returns them as a pair. GetMeanAndSdFromStandResult splits such text back
 * into its two parts. GetClinicalSignificance parses the same "mean±sd" form into a numeric range
 * before classifying. All members are static and share only the logger.
 */
using QuanoVio.CephNex.Common.Enumeration;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.Entity.MeasurementMethods;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuanoVio.CephNex.Components
{
    /// <summary>
    /// 面部分析组件
    /// </summary>
    public class FaceAnalyseGeneral
    {
        /// <summary>
        /// Shared by the catch blocks of GetPatientStandResult and GetClinicalSignificance, which
        /// log the exception message and return a fallback instead of rethrowing.
        /// </summary>
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// 根据性别获取患者参考值
        /// </summary>
        /// <param name="itemVO">测量项目</param>
        /// <param name="sex">患者性别</param>
        /// <param name="DentalAge">骨龄类型</param>
        /// <returns></returns>
        public static string GetPatientStandResult(ItemVO itemVO, int? sex, int? DentalAge)
        {
            // Stays empty when sex has a value other than male or female, or when an exception
            // occurs before any assignment, for example when itemVO is null.
            string result = string.Empty;
            try
            {
                // With no sex given, only the sex-neutral fields are used. A DentalAge of 1
                // selects the T-suffixed fields, and any other value, including null, selects the
                // plain Mean and Sd.
                if (sex == null)
                {
                    if (DentalAge == 1)
                    {
                        result = itemVO.MeanT + "±" + itemVO.SdT;
                    }
                    else
                    {
                        result = itemVO.Mean + "±" + itemVO.Sd;
                    }
                }
                else if (sex.Value == (int)PatientGender.Male)//男性
                {
                    if (DentalAge == 1)
                    {
                        // Each half falls back on its own: a male mean with no male SD gives, for
                        // example, MeanTMale + "±" + SdT.
                        result = (string.IsNullOrEmpty(itemVO.MeanTMale) ? itemVO.MeanT : itemVO.MeanTMale) + "±" + (string.IsNullOrEmpty(itemVO.SdTMale) ? itemVO.SdT : itemVO.SdTMale);
                    }
                    else
                    {
                        result = (string.IsNullOrEmpty(itemVO.MeanMale) ? itemVO.Mean : itemVO.MeanMale) + "±" + (string.IsNullOrEmpty(itemVO.SdMale) ? itemVO.Sd : itemVO.SdMale);
                    }
                }
                else if (sex.Value == (int)PatientGender.Female)//女性
                {
                    if (DentalAge == 1)
                    {
                        result = (string.IsNullOrEmpty(itemVO.MeanTFemale) ? itemVO.MeanT : itemVO.MeanTFemale) + "±" + (string.IsNullOrEmpty(itemVO.SdTFemale) ? itemVO.SdT : itemVO.SdTFemale);
                    }
                    else
                    {
                        result = (string.IsNullOrEmpty(itemVO.MeanFemale) ? itemVO.Mean : itemVO.MeanFemale) + "±" + (string.IsNullOrEmpty(itemVO.SdFemale) ? itemVO.Sd : itemVO.SdFemale);
                    }
                }

                // Side effect: the item's Reference is overwritten on every call that gets this
                // far, including with an empty string when sex matches neither gender.
                itemVO.Reference = result;
            }
            catch (Exception ex)
            {
                logger.Error("获取参考值信息GetPatientStandResult出现异常，具体为：" + ex.Message);
            }

            // The same "mean±sd" text that was stored on the item, or an empty string after a
            // logged exception.
            return result;
        }

        /// <summary>
        /// 获取ItemVO的Mean属性和Sd属性，并封装为键值对
        /// </summary>
        /// <param name="itemVO">测量项信息</param>
        /// <param name="m_dentalagetype">病人骨龄</param>
        /// <param name="gender">患者性别</param>
        /// <returns>标准值和极差</returns>
        public static KeyValuePair<string, string> GetMeanAndSdFromItem(ItemVO itemVO, int m_dentalagetype, int? gender)
        {
            // Both stay empty when gender is neither null, male nor female.
            string mean = string.Empty;
            string sd = string.Empty;
            // Field choice mirrors GetPatientStandResult, but there is no try/catch here, so a
            // null itemVO throws to the caller, and the item is not modified.
            if (gender == null)
            {
                if (m_dentalagetype == 1)
                {
                    mean = itemVO.MeanT;
                    sd = itemVO.SdT;
                }
                else
                {
                    mean = itemVO.Mean;
                    sd = itemVO.Sd;
                }
            }
            else if (gender.Value == (int)PatientGender.Male)//男性
            {
                if (m_dentalagetype == 1)
                {
                    // Gender-specific values are used only when non-empty; otherwise the
                    // sex-neutral T values are used. Mean and SD fall back independently.
                    mean = string.IsNullOrEmpty(itemVO.MeanTMale) ? itemVO.MeanT : itemVO.MeanTMale;
                    sd = string.IsNullOrEmpty(itemVO.SdTMale) ? itemVO.SdT : itemVO.SdTMale;
                }
                else
                {
                    mean = string.IsNullOrEmpty(itemVO.MeanMale) ? itemVO.Mean : itemVO.MeanMale;
                    sd = string.IsNullOrEmpty(itemVO.SdMale) ? itemVO.Sd : itemVO.SdMale;
                }
            }
            else if (gender.Value == (int)PatientGender.Female)//女性
            {
                if (m_dentalagetype == 1)
                {
                    mean = string.IsNullOrEmpty(itemVO.MeanTFemale) ? itemVO.MeanT : itemVO.MeanTFemale;
                    sd = string.IsNullOrEmpty(itemVO.SdTFemale) ? itemVO.SdT : itemVO.SdTFemale;
                }
                else
                {
                    mean = string.IsNullOrEmpty(itemVO.MeanFemale) ? itemVO.Mean : itemVO.MeanFemale;
                    sd = string.IsNullOrEmpty(itemVO.SdFemale) ? itemVO.Sd : itemVO.SdFemale;
                }
            }

            // Key holds the mean and Value holds the SD.
            return new KeyValuePair<string, string>(mean, sd);
        }

        /// <summary>
        /// 标准值结果值转换为数
        /// </summary>
        /// <param name="standResult"></param>
        /// <returns></returns>
        public static List<string> GetMeanAndSdFromStandResult(string standResult)
        {
            List<string> result = new List<string>();
            // "±".ToCharArray() yields a single separator character. A null input skips the split
            // and leaves strResult null.
            string[] strResult = standResult?.Split("±".ToCharArray());
            // Only an exact two-part split is accepted. "85.95±1.95" gives ["85.95", "1.95"],
            // while text with no "±" or with two of them gives an empty list. Parts are not
            // trimmed or checked as numbers.
            if (strResult != null && strResult.Length == 2)
            {
                result.Add(strResult[0]);
                result.Add(strResult[1]);
            }

            return result;
        }

        /// <summary>
        /// 获取临床专家建议
        /// </summary>
        /// <param name="clinicalFeatures">临床专家建议数组</param>
        /// <param name="itemName">测量项名称</param>
        /// <param name="standResult">标准值</param>
        /// <param name="mesureResult">测量值</param>
        /// <param name="newStandResult">重新编制的标准值</param>
        /// <param name="resultFlag">是否需要赋值临床意义到后台数据库</param>
        /// <returns>临床专家建议结论</returns>
        public static string GetClinicalSignificance(List<CephClinicalFeature> clinicalFeatures, string itemName, string standResult, string mesureResult, out string newStandResult, out int resultFlag)
        {
            try
            {
                #region +=====重新介绍了标准值 是为了方便计算临床意义，临床意义存储时不存储该部分规则规整出来的标准值
                int labelResultFlag = -1;
                string cephStandResult = standResult;
                List<string> strResult = new List<string>();
                float MinRangResult = 0;
                float MaxRangResult = 0;
                #endregion

                // Branches are tried in this order and the first name containing its keyword wins,
                // so an item name containing two keywords is handled only by the earlier branch.
                if (itemName.Contains("大三庭"))
                {
                    // The adjusted reference repeats the standard on both sides of a ":1:" middle
                    // term. For example, "1±0.05" becomes "1±0.05:1:1±0.05".
                    cephStandResult = standResult + ":1:" + standResult;
                    string[] strStandResult = standResult?.Split("±".ToCharArray());
                    // If the standard is missing or not in "mean±sd" form, a built-in default of
                    // 1±0.05 is used, giving the closed range 0.95 to 1.05.
                    if (strStandResult == null || strStandResult.Length != 2)
                    {
                        cephStandResult = "1±0.05:1:1±0.05";
                        MinRangResult = 0.95f;
                        MaxRangResult = 1.05f;
                    }
                    else
                    {
                        // The range is mean minus SD to mean plus SD. "1.1±0.1" gives 1.0 to 1.2.
                        // A part that is not a number makes float.Parse throw, which the outer
                        // catch handles.
                        MinRangResult = float.Parse(strStandResult[0]) - float.Parse(strStandResult[1]);
                        MaxRangResult = float.Parse(strStandResult[0]) + float.Parse(strStandResult[1]);
                    }

                    if (mesureResult != null)
                    {
                        // If no feature carries this exact name, a fresh default
                        // CephClinicalFeature is used, so the lookup never leaves the variable
                        // null.
                        CephClinicalFeature cephClinicalFeature = clinicalFeatures.Find(p => p.Name == "大三庭") ?? new CephClinicalFeature();
                        bool isAbove = false;
                        bool isBelow = false;
                        // The measurement is expected as "upper:middle:lower". Parts 0 and 2 are
                        // each judged against the range, and part 1 is not read. Fewer than three
                        // parts throws and reaches the catch.
                        string[] strMesureResult = mesureResult.Split(':');
                        float cephAbove = float.Parse(strMesureResult[0]);
                        float cephBelow = float.Parse(strMesureResult[2]);
                        // Bounds are inclusive. With 0.95 to 1.05, an upper value of 1.05 counts
                        // as normal and 1.06 as above.
                        if (cephAbove >= MinRangResult && cephAbove <= MaxRangResult)
                        {
                            strResult.Add(cephClinicalFeature.AboveNormalDescription);
                            isAbove = true;
                        }
                        else if (cephAbove < MinRangResult)
                        {
                            isAbove = false;
                            strResult.Add(cephClinicalFeature.AboveDescription);
                        }
                        else if (cephAbove > MaxRangResult)
                        {
                            isAbove = false;
                            strResult.Add(cephClinicalFeature.AboveSuperDescription);
                        }

                        if (cephBelow >= MinRangResult && cephBelow <= MaxRangResult)
                        {
                            isBelow = true;
                            strResult.Add(cephClinicalFeature.BelowNormalDescription);
                        }
                        else if (cephBelow < MinRangResult)
                        {
                            isBelow = false;
                            strResult.Add(cephClinicalFeature.BelowDescription);
                        }
                        else if (cephBelow > MaxRangResult)
                        {
                            isBelow = false;
                            strResult.Add(cephClinicalFeature.BelowSuperDescription);
                        }

                        // The flag becomes 0 only when both the upper and lower parts are in
                        // range. Any part out of range leaves it at -1, because this branch never
                        // sets 1 or 2.
                        if (isAbove && isBelow)
                        {
                            labelResultFlag = 0;
                        }
                    }
                }
                else if (itemName.Contains("小三庭"))
                {
                    // Unlike the other ratio branches, a valid standard is passed through
                    // unchanged here, and only the default case replaces it, with "0.5±0.05".
                    string[] strStandResult = standResult?.Split("±".ToCharArray());
                    if (strStandResult == null || strStandResult.Length != 2)
                    {
                        cephStandResult = "0.5±0.05";
                        MinRangResult = 0.45f;
                        MaxRangResult = 0.55f;
                    }
                    else
                    {
                        MinRangResult = float.Parse(strStandResult[0]) - float.Parse(strStandResult[1]);
                        MaxRangResult = float.Parse(strStandResult[0]) + float.Parse(strStandResult[1]);
                    }

                    if (mesureResult != null)
                    {
                        CephClinicalFeature cephClinicalFeature = clinicalFeatures.Find(p => p.Name == "小三庭") ?? new CephClinicalFeature();

                        // Only the text before the first ':' is parsed. For example, "0.48:1"
                        // gives 0.48, which is normal against the default range 0.45 to 0.55.
                        float cephValue = float.Parse(mesureResult.Split(':')[0]);
                        if (cephValue >= MinRangResult && cephValue <= MaxRangResult)
                        {
                            strResult.Add(cephClinicalFeature.NormalDescription);
                            // Flag meaning in this branch and in the 五眼 and 黄金比例 branches: 0 means
                            // in range, 1 means above the range and 2 means below it.
                            labelResultFlag = 0;
                        }
                        else if (cephValue < MinRangResult)
                        {
                            strResult.Add(cephClinicalFeature.BelowDescription);
                            labelResultFlag = 2;
                        }
                        else if (cephValue > MaxRangResult)
                        {
                            strResult.Add(cephClinicalFeature.AboveDescription);
                            labelResultFlag = 1;
                        }
                    }
                }
                else if (itemName.Contains("五眼"))
                {
                    // Appends ":1" to form a ratio. The default "1.0±0.05:1" stands in when the
                    // standard cannot be split.
                    cephStandResult = standResult + ":1";
                    string[] strStandResult = standResult?.Split("±".ToCharArray());
                    if (strStandResult == null || strStandResult.Length != 2)
                    {
                        cephStandResult = "1.0±0.05:1";
                        MinRangResult = 0.95f;
                        MaxRangResult = 1.05f;
                    }
                    else
                    {
                        MinRangResult = float.Parse(strStandResult[0]) - float.Parse(strStandResult[1]);
                        MaxRangResult = float.Parse(strStandResult[0]) + float.Parse(strStandResult[1]);
                    }

                    if (mesureResult != null)
                    {
                        CephClinicalFeature cephClinicalFeature = clinicalFeatures.Find(p => p.Name == "五眼") ?? new CephClinicalFeature();

                        float cephValue = float.Parse(mesureResult.Split(':')[0]);
                        if (cephValue >= MinRangResult && cephValue <= MaxRangResult)
                        {
                            labelResultFlag = 0;
                            strResult.Add(cephClinicalFeature.NormalDescription);
                        }
                        else if (cephValue < MinRangResult)
                        {
                            labelResultFlag = 2;
                            strResult.Add(cephClinicalFeature.BelowDescription);
                        }
                        else if (cephValue > MaxRangResult)
                        {
                            labelResultFlag = 1;
                            strResult.Add(cephClinicalFeature.AboveDescription);
                        }
                    }
                }
                else if (itemName.Contains("平行度"))
                {
                    // The reference is fixed at "0" whatever standResult was passed in.
                    cephStandResult = "0";
                    if (mesureResult != null)
                    {
                        // Expects a plain number. After rounding to two decimals, only an exact 0
                        // counts as normal, so 0.004 rounds to 0 and is normal, while 0.005 and
                        // above, or any negative value that does not round to 0, gets
                        // AboveDescription with flag -1.
                        float cephValue = (float)Math.Round(float.Parse(mesureResult), 2);
                        CephClinicalFeature cephClinicalFeature = clinicalFeatures.Find(p => p.Name == "平行度") ?? new CephClinicalFeature();
                        if (cephValue == 0)
                        {
                            labelResultFlag = 0;
                            strResult.Add(cephClinicalFeature.NormalDescription);
                        }
                        else
                        {
                            labelResultFlag = -1;
                            strResult.Add(cephClinicalFeature.AboveDescription);
                        }
                    }
                }
                else if (itemName.Contains("面型"))
                {
                    string[] strStandResult = standResult?.Split("±".ToCharArray());
                    // This checks standResult rather than the split array. Because of
                    // short-circuit evaluation, a null standard still reaches the default without
                    // dereferencing null.
                    if (standResult == null || strStandResult.Length != 2)
                    {
                        // Default 85.95±1.95 gives 84 to 87.90, matching the literal bounds set
                        // here.
                        cephStandResult = "85.95±1.95";
                        MinRangResult = 84f;
                        MaxRangResult = 87.90f;
                    }
                    else
                    {
                        MinRangResult = float.Parse(strStandResult[0]) - float.Parse(strStandResult[1]);
                        MaxRangResult = float.Parse(strStandResult[0]) + float.Parse(strStandResult[1]);
                    }

                    if (mesureResult != null)
                    {
                        CephClinicalFeature cephClinicalFeature = clinicalFeatures.Find(p => p.Name == "面型") ?? new CephClinicalFeature();
                        // A trailing percent sign is removed before parsing, so "82.5%" becomes
                        // 82.5.
                        float cephValue = float.Parse(mesureResult.Replace("%", ""));

                        if (cephValue >= MinRangResult && cephValue <= MaxRangResult)
                        {
                            labelResultFlag = 0;
                            strResult.Add(cephClinicalFeature.NormalDescription);
                        }
                        else if (cephValue < MinRangResult)
                        {
                            // Below the range, 79 is the cut-off between the two descriptions, and
                            // both cases set flag 1. For example, 82.5 selects AboveDescription,
                            // while 78 selects AboveSuperDescription.
                            if (cephValue >= 79)
                            {
                                labelResultFlag = 1;
                                strResult.Add(cephClinicalFeature.AboveDescription);
                            }
                            else
                            {
                                labelResultFlag = 1;
                                strResult.Add(cephClinicalFeature.AboveSuperDescription);
                            }
                        }
                        else if (cephValue > MaxRangResult)
                        {
                            // Above the range, 93 and higher selects BelowSuperDescription and
                            // lower values select BelowDescription. Both set flag 2, which is the
                            // reverse of the flag direction used in the ratio branches.
                            if (cephValue >= 93)
                            {
                                labelResultFlag = 2;
                                strResult.Add(cephClinicalFeature.BelowSuperDescription);
                            }
                            else
                            {
                                labelResultFlag = 2;
                                strResult.Add(cephClinicalFeature.BelowDescription);
                            }
                        }
                    }
                }
                else if (itemName.Contains("黄金比例"))//黄金比例
                {
                    // Default "1.62±0.05:1" gives the range 1.57 to 1.67. The first part of a
                    // measurement such as "1.60:1" is the value judged.
                    cephStandResult = standResult + ":1";
                    string[] strStandResult = standResult?.Split("±".ToCharArray());
                    if (strStandResult == null || strStandResult.Length != 2)
                    {
                        cephStandResult = "1.62±0.05:1";
                        MinRangResult = 1.57f;
                        MaxRangResult = 1.67f;
                    }
                    else
                    {
                        MinRangResult = float.Parse(strStandResult[0]) - float.Parse(strStandResult[1]);
                        MaxRangResult = float.Parse(strStandResult[0]) + float.Parse(strStandResult[1]);
                    }

                    if (mesureResult != null)
                    {
                        CephClinicalFeature cephClinicalFeature = clinicalFeatures.Find(p => p.Name == "黄金比例") ?? new CephClinicalFeature();

                        float cephValue = float.Parse(mesureResult.Split(':')[0]);
                        if (cephValue >= MinRangResult && cephValue <= MaxRangResult)
                        {
                            labelResultFlag = 0;
                            strResult.Add(cephClinicalFeature.NormalDescription);
                        }
                        else if (cephValue < MinRangResult)
                        {
                            labelResultFlag = 2;
                            strResult.Add(cephClinicalFeature.BelowDescription);
                        }
                        else if (cephValue > MaxRangResult)
                        {
                            labelResultFlag = 1;
                            strResult.Add(cephClinicalFeature.AboveDescription);
                        }
                    }
                }

                // When no branch matches, the standard passes through unchanged, the flag stays -1
                // and the joined result is empty. The same holds when mesureResult is null, except
                // that some branches still replace the standard.
                newStandResult = cephStandResult;
                resultFlag = labelResultFlag;
                // Descriptions are joined with ';'. 大三庭 adds two entries, one for the upper part
                // and one for the lower part, and the other branches add at most one.
                return string.Join(";", strResult);
            }
            catch (Exception ex)
            {
                logger.Error("获取临床意义信息GetClinicalSignificance出现异常，具体为：" + ex.Message);
                // On any failure, such as a null list or name, a malformed number or a short
                // measurement, the caller gets the original standard, flag -1 and an empty
                // description.
                newStandResult = standResult;
                resultFlag = -1;
                return string.Empty;
            }
        }

    }
}

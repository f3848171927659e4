/*
 * Two singletons keep a list of level-ordered rules for importing images, one stored in rules.txt
 * and one in rules2.txt, both in the application's base directory. Each loads its JSON file once,
 * on the first GetInstance call, or starts empty when the file is absent. Callers then read or
 * replace the shared list, ask which menu level holds the patient name or the stage, and write the
 * list back with Save or wipe it with Reset. The two classes have the same members and differ only
 * in the file they use.
 */
using Newtonsoft.Json;
using NLog;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace QuanoVio.CephPro.ImportImage
{
    public sealed class RulesListSingleton
    {
        readonly Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Guards the first creation in GetInstance so that only one instance is built and the file
        /// is read once.
        /// </summary>
        private static readonly object locker = new object();
        private static RulesListSingleton singleton;

        /// <summary>
        /// Resolved once per process against the application's base directory, not the current
        /// working directory.
        /// </summary>
        private static readonly string rulesText = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "rules.txt");
        /// <summary>
        /// Static, so every caller of GetInstance shares this one list.
        /// </summary>
        private static List<QuanoVio.CephPro.Entity.FileRule.Rule> ruleList;
        private RulesListSingleton()
        {
        }
        /// <summary>
        /// Double-checked locking: the outer null test skips the lock once the instance exists, and
        /// the inner test stops a second thread that waited on the lock from building and loading
        /// again.
        /// </summary>
        public static RulesListSingleton GetInstance()
        {
            if (singleton == null)
            {
                lock (locker)
                {
                    if (singleton == null)
                    {
                        singleton = new RulesListSingleton();
                        // A missing file gives an empty list, so the properties below see Count 0
                        // and report false or -1.
                        if (File.Exists(rulesText))
                        {
                            string json = File.ReadAllText(rulesText);
                            ruleList = JsonConvert.DeserializeObject<List<QuanoVio.CephPro.Entity.FileRule.Rule>>(json);
                        }
                        else
                        {
                            ruleList = new List<QuanoVio.CephPro.Entity.FileRule.Rule>();
                        }
                    }
                }
            }
            return singleton;
        }
        public List<QuanoVio.CephPro.Entity.FileRule.Rule> RuleList
        {
            get { return ruleList; }
            // Replaces the shared list for every holder of the instance; nothing reaches disk
            // until Save is called.
            set
            {
                ruleList = value;
            }
        }
        /// <summary>
        /// True when the rule with the lowest MenuLevel has an Expression containing "Name" or
        /// "Doctor". The test is a case-sensitive substring match, so "PatientName" also counts.
        /// OrderBy is stable, so rules with equal levels keep their list order and the earliest one
        /// wins.
        /// </summary>
        public bool Available
        {
            get
            {
                if (RuleList.Count > 0)
                {
                    var exp = RuleList.OrderBy(x => x.MenuLevel).First().Expression;
                    return exp.Contains("Name") || exp.Contains("Doctor");
                }
                return false;
            }
        }
        public bool FirstLevelHasName
        {
            get
            {
                if (RuleList.Count > 0)
                {
                    var exp = RuleList.OrderBy(x => x.MenuLevel).First().Expression;
                    return exp.Contains("Name");
                }
                return false;
            }
        }
        /// <summary>
        /// Returns the lowest MenuLevel whose Expression contains "Name", or -1 when no rule does.
        /// For rules (level 2, "Stage") and (level 1, "Name"), the result is 1 and StageLevel gives
        /// 2.
        /// </summary>
        public int PatientLevel
        {
            get
            {
                var level = RuleList.OrderBy(x => x.MenuLevel).FirstOrDefault(x => x.Expression.Contains("Name"));
                if (level != null)
                {
                    return level.MenuLevel;
                }
                return -1;
            }
        }
        public int StageLevel
        {

            get
            {
                var level = RuleList.OrderBy(x => x.MenuLevel).FirstOrDefault(x => x.Expression.Contains("Stage"));
                if (level != null)
                {
                    return level.MenuLevel;
                }

                return -1;
            }
        }
        /// <summary>
        /// Serialization and write errors are logged and swallowed, so the caller cannot tell
        /// whether the file was written.
        /// </summary>
        public void Save()
        {
            try
            {
                var jsonStr = JsonConvert.SerializeObject(RuleList);
                File.WriteAllText(rulesText, jsonStr);
            }
            catch (System.Exception ex)
            {
                logger.Error(ex, "SerializeObject rules.txt文件异常");
            }
        }
        /// <summary>
        /// Returns null when no rule has this MenuLevel; when several share it, the first in list
        /// order is returned.
        /// </summary>
        public QuanoVio.CephPro.Entity.FileRule.Rule this[int Level]
        {
            get
            {
                return RuleList.FirstOrDefault(x => x.MenuLevel == Level);
            }
        }
        /// <summary>
        /// Empties the shared list in place and deletes the file, so a later load also starts
        /// empty. File.Delete does not throw when the file is already gone.
        /// </summary>
        public void Reset()
        {
            RuleList.Clear();
            File.Delete(rulesText);
        }

    }

    /// <summary>
    /// Same behaviour as RulesListSingleton, but with its own lock, instance and list, backed by
    /// rules2.txt, so the two rule sets never share state.
    /// </summary>
    public sealed class RulesListSingleton2
    {
        readonly Logger logger = LogManager.GetCurrentClassLogger();
        private static readonly object locker = new object();
        private static RulesListSingleton2 singleton;

        private static readonly string rulesText = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "rules2.txt");
        private static List<QuanoVio.CephPro.Entity.FileRule.Rule> ruleList;
        private RulesListSingleton2()
        {
        }
        /// <summary>
        /// Same double-checked lazy load as RulesListSingleton.GetInstance, reading rules2.txt
        /// instead.
        /// </summary>
        public static RulesListSingleton2 GetInstance()
        {
            if (singleton == null)
            {
                lock (locker)
                {
                    if (singleton == null)
                    {
                        singleton = new RulesListSingleton2();
                        if (File.Exists(rulesText))
                        {
                            string json = File.ReadAllText(rulesText);
                            ruleList = JsonConvert.DeserializeObject<List<QuanoVio.CephPro.Entity.FileRule.Rule>>(json);
                        }
                        else
                        {
                            ruleList = new List<QuanoVio.CephPro.Entity.FileRule.Rule>();
                        }
                    }
                }
            }
            return singleton;
        }
        public List<QuanoVio.CephPro.Entity.FileRule.Rule> RuleList
        {
            get { return ruleList; }
            set
            {
                ruleList = value;
            }
        }
        /// <summary>
        /// Same lowest-level test as the first class, with the same case-sensitive substring
        /// matching of "Name" or "Doctor".
        /// </summary>
        public bool Available
        {
            get
            {
                if (RuleList.Count > 0)
                {
                    var exp = RuleList.OrderBy(x => x.MenuLevel).First().Expression;
                    return exp.Contains("Name") || exp.Contains("Doctor");
                }
                return false;
            }
        }
        public bool FirstLevelHasName
        {
            get
            {
                if (RuleList.Count > 0)
                {
                    var exp = RuleList.OrderBy(x => x.MenuLevel).First().Expression;
                    return exp.Contains("Name");
                }
                return false;
            }
        }
        public int PatientLevel
        {
            get
            {
                var level = RuleList.OrderBy(x => x.MenuLevel).FirstOrDefault(x => x.Expression.Contains("Name"));
                if (level != null)
                {
                    return level.MenuLevel;
                }
                return -1;
            }
        }
        /// <summary>
        /// Returns the lowest MenuLevel whose Expression contains "Stage", or -1 when there is
        /// none.
        /// </summary>
        public int StageLevel
        {

            get
            {
                var level = RuleList.OrderBy(x => x.MenuLevel).FirstOrDefault(x => x.Expression.Contains("Stage"));
                if (level != null)
                {
                    return level.MenuLevel;
                }

                return -1;
            }
        }
        /// <summary>
        /// Writes to rules2.txt; any failure is only logged.
        /// </summary>
        public void Save()
        {
            try
            {
                var jsonStr = JsonConvert.SerializeObject(RuleList);
                File.WriteAllText(rulesText, jsonStr);
            }
            catch (System.Exception ex)
            {
                logger.Error(ex, "SerializeObject rules.txt文件异常");
            }
        }
        public QuanoVio.CephPro.Entity.FileRule.Rule this[int Level]
        {
            get
            {
                return RuleList.FirstOrDefault(x => x.MenuLevel == Level);
            }
        }
        /// <summary>
        /// Clears this class's list and deletes rules2.txt, leaving rules.txt untouched.
        /// </summary>
        public void Reset()
        {
            RuleList.Clear();
            File.Delete(rulesText);
        }

    }
}

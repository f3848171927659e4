/*
 * Rule holds a user-written file name pattern and, through RegexString, turns it into a .NET
 * regular expression with named groups. MenuLevelString turns the int MenuLevel into display text
 * through the enum description lookup. Reading RegexString also stores the format letters of any
 * StageTime and Birth tags in StageFormate and BirthFormate, so those two properties are only
 * filled after RegexString has been read. Clone gives a shallow copy.
 */
using QuanoVio.CephPro.Entity.PatientManage;
using QuanoVio.CephPro.Entity.UserCenter;
using System;
using System.Text.RegularExpressions;

namespace QuanoVio.CephPro.Entity.FileRule
{
    public class Rule
    {
        public Boolean Checked { get; set; }
        public int ID { get; set; }
        public string Name { get; set; }
        public string MenuLevelString
        {
            get
            {
                return ((MenuLevelEnum)this.MenuLevel).GetMenuLevelDescription();
            }
        }
        public int MenuLevel { get; set; }
        public string Expression { get; set; }

        public string RegexString
        {
            get
            {
                // ** becomes .+ and each field tag becomes a named group, with Age accepting one
                // to three digits; for example "<Name>_<Age>" becomes
                // "(?<Name>.+)_(?<Age>\d{1,3})".
                string str = Expression.Replace("**", ".+").Replace("<Stage>", "(?<Stage>.+)")
                    .Replace("<Name>", "(?<Name>.+)")
                    .Replace("<ID>", "(?<ID>.+)")
                    .Replace("<Age>", "(?<Age>\\d{1,3})")
                    .Replace("<Gender>", "(?<Gender>.+)")
                    .Replace("<Doctor>", "(?<Doctor>.+)");

                // Only the first StageTime tag's letters are stored in StageFormate, and every tag
                // with exactly those letters becomes a word-character group; with no match
                // StageFormate keeps whatever value it held before.
                Regex regStage = new Regex(@"<StageTime:([a-zA-Z]+)>");
                var stageMatch = regStage.Match(str);
                String realStr;
                if(stageMatch.Success)
                {
                    StageFormate = stageMatch.Groups[1].ToString();
                    realStr = str.Replace("<StageTime:" + StageFormate + ">", @"(?<StageTime>[\w]+)");
                }
                else
                {
                    realStr = str;
                }

                // Works like the StageTime step, but runs on the already rewritten string and
                // fills BirthFormate, which also keeps its old value when no Birth tag is found.
                Regex regBirth = new Regex(@"<Birth:([a-zA-Z]+)>");
                var birthMatch = regBirth.Match(realStr);
                if (birthMatch.Success)
                {
                    BirthFormate = birthMatch.Groups[1].ToString();
                    realStr = realStr.Replace("<Birth:" + BirthFormate + ">", @"(?<Birth>[\w]+)");
                }
                return realStr;
            }
        }
        public string BirthFormate { get; set; }
        public string StageFormate { get; set; }
        /// <summary>
        /// MemberwiseClone copies every property; here they are all strings, ints or bools, so the
        /// copy's values change apart from the original's.
        /// </summary>
        public Rule Clone()
        {
            return this.MemberwiseClone() as Rule;
        }
    }
}

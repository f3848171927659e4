/*
 * Stores and looks up OnlinePatient rows, each method with its own SQliteDbContext and an
 * NLog-logged catch that returns 0 or null instead of throwing. Lookups go by Code, by ID, or
 * through a question's PatientID. Writes insert the patient, copy a patient onto the stored row,
 * or choose between the two. Before updating, the patient is cloned with its Questions set to
 * null, and that clone is what ObjectAssignment copies; inserts add the caller's patient object
 * itself.
 */
using System;
using System.Linq;
using QuanoVio.CephPro.Entity;
using NLog;

namespace QuanoVio.CephPro.DBRecordLib.OnlineAdapter
{
    public class OnlinePatientAdapter
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        public int CreatePatient(OnlinePatient patient)
        {
            int rtnValue = 0;
            try
            {
                using (SQliteDbContext ctx = new SQliteDbContext())
                {
                    ctx.OnlinePatients.Add(patient);
                    // Add also brings in untracked related objects reachable from patient, and
                    // SaveChanges counts those too.
                    rtnValue = ctx.SaveChanges();
                }
                return rtnValue;
            }
            catch (Exception e)
            {
                logger.Error(e, "新建患者失败");
                return 0;
            }
        }

        public OnlinePatient GetPatientByCode(string code)
        {
            try
            {
                OnlinePatient patient;
                using (SQliteDbContext ctx = new SQliteDbContext())
                {
                    // FirstOrDefault gives null when no patient has the code, and only the first
                    // one when several do.
                    patient = ctx.OnlinePatients.FirstOrDefault(p => p.Code == code);
                }
                return patient;
            }
            catch (Exception e)
            {
                logger.Error(e, "获取患者失败");
                return null;
            }
        }

        public OnlinePatient GetPatientByID(string id)
        {
            try
            {
                OnlinePatient patient;
                using (SQliteDbContext ctx = new SQliteDbContext())
                {
                    patient = ctx.OnlinePatients.FirstOrDefault(p => p.ID == id);
                }
                return patient;
            }
            catch (Exception e)
            {
                logger.Error(e, "获取患者失败");
                return null;
            }
        }

        public OnlinePatient GetPatientByQuestionID(string id)
        {
            OnlinePatient patient = null; ;
            try
            {
                
                using (SQliteDbContext ctx = new SQliteDbContext())
                {
                    // Two queries share one context: the question is found first, then its
                    // PatientID selects the patient; the result is null if either is missing.
                    var question = ctx.OnlineQuestions.FirstOrDefault(p => p.ID == id);
                    if (question != null)
                    {
                        patient = ctx.OnlinePatients.FirstOrDefault(p => p.ID == question.PatientID);
                    } 
                }
                return patient;
            }
            catch (Exception e)
            {
                logger.Error(e, "获取患者失败");
                return null;
            }
        }

        public int UpdatePatient(OnlinePatient patient)
        {
            int rtnValue = 0;
            try
            {
                var clone = patient.Clone();
                // Questions is cleared on the clone so the copy does not carry the caller's
                // question list onto the tracked row.
                clone.Questions = null;

                using (SQliteDbContext ctx = new SQliteDbContext())
                {
                    OnlinePatient foundPatient = ctx.OnlinePatients.FirstOrDefault(p => p.ID == patient.ID);
                    // If no patient has this ID, foundPatient is null, SetValue on it throws, and
                    // the catch returns 0.
                    ReflectionHelper.ObjectAssignment(clone, foundPatient);
                    rtnValue = ctx.SaveChanges();
                }
                
                return rtnValue;
            }
            catch (Exception e)
            {
                logger.Error(e, "更新患者失败");
                return 0;
            }
        }

        public int CreateOrUpdatePatient(OnlinePatient patient)
        {
            int rtnValue = 0;
            try
            {
                var clone = patient.Clone();
                clone.Questions = null;

                using (SQliteDbContext ctx = new SQliteDbContext())
                {
                    OnlinePatient foundPatient = ctx.OnlinePatients.FirstOrDefault(p => p.ID == patient.ID);

                    // The choice is made by ID: a missing row means the original patient object is
                    // inserted with whatever Questions it carries; otherwise the clone's values
                    // overwrite the stored row.
                    if (foundPatient == null)
                    {
                        ctx.OnlinePatients.Add(patient);
                    }
                    else
                    {
                        ReflectionHelper.ObjectAssignment(clone, foundPatient);
                    }
                    
                    rtnValue = ctx.SaveChanges();
                }

                return rtnValue;
            }
            catch (Exception e)
            {
                logger.Error(e, "新建患者失败");
                return 0;
            }
        }

        public int CreateNonemptyPatient(OnlinePatient patient)
        {
            int rtnValue = 0;
            try
            {
                var clone = patient.Clone();
                clone.Questions = null;

                using (SQliteDbContext ctx = new SQliteDbContext())
                {
                    var patients = ctx.OnlinePatients.FirstOrDefault(p => p.ID == patient.ID);

                    // This only inserts; when a row with this ID already exists, nothing is saved
                    // and 0 is returned, the same as on failure.
                    if (patients == null)
                    {
                        ctx.OnlinePatients.Add(patient);
                        rtnValue = ctx.SaveChanges();
                    }
                }

                return rtnValue;
            }
            catch (Exception e)
            {
                logger.Error(e, "新建患者失败");
                return 0;
            }
        }
    }
}

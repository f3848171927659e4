/*
 * Translates between the application's query and result types and fo-dicom C-FIND messages. The
 * request builders read a CFindRequestDataType and pass its fields to DicomCFindClient factory
 * methods. The study and worklist builders then overwrite the dataset with a GB18030-encoded
 * patient name and a matching Specific Character Set. The response parsers turn one reply dataset
 * into a CFindResponseDataType or CFindWorklistDataType; the overloads taking an Encoding decode
 * the patient name from its raw bytes instead. Age and time parsing sit in their own try blocks,
 * so a bad value there does not stop the fields after it, and CalcAgeByBirthDate is the shared
 * fallback when the age tag gives 0.
 */
using System;
using System.Linq;
using System.Globalization;
using Dicom;
using Dicom.Network;
using NLog;
using QuanoVio.DicomLibrary.DataType;
using System.Text;

namespace QuanoVio.DicomLibrary.LVDicomService
{
    public class DimseExchange
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Builds a patient-level query from only the ID and name; unlike the other builders it
        /// adds no encoded name element or character set, so the name goes out as
        /// CreatePatientQuery sets it.
        /// </summary>
        public static DicomCFindRequest DicomCFindPatientLevel(CFindRequestDataType request)
        {
            string patientId = request.PatientID;
            string patientName = request.PatientName;
            return Client.DicomCFindClient.CreatePatientQuery(patientId, patientName);
        }

        /// <summary>
        /// Dicom 工作列表查询
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static DicomCFindRequest DicomWorklistQuery(CFindRequestDataType request)
        {
            //研究级查询
            string patientId = request.PatientID;
            string name = request.PatientName;
            // GB18030 is looked up by name; on .NET Core and later this code page needs a
            // registered encoding provider, otherwise GetEncoding throws before any query is
            // built.
            Encoding encoding = Encoding.GetEncoding("GB18030");
            // Wrapping the name in a person-name element that carries this encoding makes its
            // characters be written as GB18030 bytes when the dataset is encoded.
            DicomPersonName personName = new DicomPersonName(DicomTag.PatientName, encoding, request.PatientName);

            //时间范围
            DicomDateRange dicomDateRange = null;
            // The date range is sent only when a start time was set; the end time is then used as
            // given, whatever its value.
            if (request.CreateTime != DateTime.MinValue )
            {
                dicomDateRange = new DicomDateRange(request.CreateTime, request.EndTime);
            }
            
            //构造请求数据包
            var worklistQuery = Client.DicomCFindClient.CreateWorklistQuery(
                patientId, name, null, null,null, dicomDateRange);

            // Adds an empty Scheduled Procedure Step Start Time to the first item of the step
            // sequence that CreateWorklistQuery built, which in C-FIND asks the server to return
            // that value; the sequence must exist and hold at least one item, or this line throws.
            worklistQuery.Dataset.Get<DicomSequence>(DicomTag.ScheduledProcedureStepSequence, 0).Items[0].AddOrUpdate<string>(DicomTag.ScheduledProcedureStepStartTime);
            // Runs after the query is built so the GB18030 name element replaces any patient name
            // element the builder added.
            worklistQuery.Dataset.AddOrUpdate(personName);
            // Declares GB18030 as the dataset's character set so the receiver decodes the name
            // bytes written above with the same encoding.
            worklistQuery.Dataset.AddOrUpdate<string>(DicomTag.SpecificCharacterSet, "GB18030");
            return worklistQuery;
        }

        /// <summary>
        /// 请求影像查询列表（study级）
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static DicomCFindRequest DicomCFindStudyLevel(CFindRequestDataType request)
        {
            //研究级查询
            string patientId = string.IsNullOrWhiteSpace(request.PatientID) ? null : request.PatientID;

            Encoding encoding = Encoding.GetEncoding("GB18030");
            // Built from the raw PatientName, not from the blank-to-null value below, and written
            // into the dataset only after the query is built.
            DicomPersonName personName = new DicomPersonName(DicomTag.PatientName, encoding, request.PatientName);
            // Blank or whitespace-only fields become null before reaching CreateStudyQuery, so
            // they are never passed on as match values.
            string name = string.IsNullOrWhiteSpace(request.PatientName) ? null : request.PatientName;
            string studyID = string.IsNullOrWhiteSpace(request.StudyID) ? null : request.StudyID;

            string studyUID = string.IsNullOrWhiteSpace(request.StudyUID) ? null : request.StudyUID;

            string modalitiesInStudy = string.IsNullOrWhiteSpace(request.Modality) ? null : request.Modality;

            string accessionNumber = string.IsNullOrWhiteSpace(request.AccessionNumber) ? null : request.AccessionNumber;

            //时间范围
            DicomDateRange dicomDateRange = new DicomDateRange(request.CreateTime, request.EndTime);
            // The range is dropped when either end is unset: a CreateTime of MinValue or an
            // EndTime of MaxValue sends no date filter, even if the other end holds a real value.
            if (request.CreateTime == DateTime.MinValue || request.EndTime == DateTime.MaxValue)
            {
                dicomDateRange = null;
            }
            //构造请求数据包
            var worklistQuery = Client.DicomCFindClient.CreateStudyQuery(
                patientId, name, dicomDateRange, accessionNumber, studyID, modalitiesInStudy, studyUID);

            // PatientSex is added with the caller's gender value, so a non-empty value narrows the
            // matches to that sex.
            worklistQuery.Dataset.AddOrUpdate<string>(DicomTag.PatientSex, request.PatientGender);
            // Replaces any patient name element CreateStudyQuery added with the GB18030 one; it
            // has to follow the builder call to take effect.
            worklistQuery.Dataset.AddOrUpdate(personName);
            worklistQuery.Dataset.AddOrUpdate<string>(DicomTag.SpecificCharacterSet, "GB18030");

            return worklistQuery;
        }

        /// <summary>
        /// 解析CFind返回结果(study级)
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        public static CFindResponseDataType DicomCFindResponse(DicomCFindResponse response)
        {
            // Turns one study-level reply into a result record; each plain string tag falls back
            // to an empty string when the reply lacks it.
            var data = new CFindResponseDataType();
            var dicomDataset = response.Dataset;

            data.PatientID = dicomDataset.Get<string>(DicomTag.PatientID, "");
            data.PatientGender = dicomDataset.Get<string>(DicomTag.PatientSex, "");
            data.Phone = dicomDataset.Get<string>(DicomTag.PersonTelephoneNumbers, "");
            data.StudyID = dicomDataset.Get<string>(DicomTag.StudyID, "");
            data.StudyUID = dicomDataset.Get<string>(DicomTag.StudyInstanceUID, "");
            data.SeriesUID = dicomDataset.Get<string>(DicomTag.SeriesInstanceUID, "");
            data.ImageUID = dicomDataset.Get<string>(DicomTag.SOPInstanceUID, "");
            data.PatientBirth = dicomDataset.Get<string>(DicomTag.PatientBirthDate, "");
            // The name is read as text by fo-dicom from the dataset; the Encoding overload below
            // reads the raw bytes instead.
            data.PatientName = dicomDataset.Get<string>(DicomTag.PatientName, "");

            try
            {
                // Age strings carry a unit letter, as in 045Y; only the number before the year
                // marker is kept, so 045Y gives 45.
                var age = dicomDataset.Get<string>(DicomTag.PatientAge, "");
                //因为区分大小写，strYear可能为y，也可能为Y，所以在截取字符串时应以较大的位置开始截取
                if (age.Contains('Y') || age.Contains('y'))
                {
                    // IndexOf returns -1 for the letter that is absent, so Max picks the position
                    // of whichever one is present.
                    var index = Math.Max(age.IndexOf('Y'), age.IndexOf('y'));
                    age = age.Substring(0, index);
                }
                if (!string.IsNullOrWhiteSpace(age))
                {
                    // A value with another unit, such as 006M or 003W, has no year marker and
                    // makes Convert.ToInt32 throw; the catch then also skips the birth-date
                    // fallback below.
                    data.PatientAge = Convert.ToInt32(age);
                }

                // An age of 0, from a missing tag or a value like 000Y, is recomputed from the
                // birth date when one is present.
                if (data.PatientAge == 0 && !String.IsNullOrWhiteSpace(data.PatientBirth))
                {
                    data.PatientAge = CalcAgeByBirthDate(data.PatientBirth);
                }
            }
            catch (Exception e)
            {
                logger.Error(e.StackTrace);
            }

            

            try
            {
                var date = dicomDataset.Get<string>(DicomTag.StudyDate, "");
                var time = dicomDataset.Get<string>(DicomTag.StudyTime, "");
                // Date "20230105" and time "143000" join to "20230105143000". Fractional seconds
                // are dropped, and a missing time leaves the date alone at midnight.
                string strTimeCombine = (date + time.Split('.')[0]).Replace("-", "");
                // The first format takes a date plus a six-digit time, the second a date alone; a
                // four-digit time such as 1430 gives twelve digits, matches neither format, and
                // lands in the catch.
                data.CreateTime = DateTime.ParseExact(strTimeCombine, new[] { "yyyyMMddHHmmss", "yyyyMMdd" }, CultureInfo.CurrentCulture, DateTimeStyles.None);
                
            }
            catch
            {
                
                // A missing or unparsable study date or time sets the record's time to the moment
                // of parsing, so CreateTime is always assigned.
                data.CreateTime = DateTime.Now;
            }

            if (dicomDataset.Contains(DicomTag.AccessionNumber))
            {
                data.AccessionNumber = dicomDataset.Get<string>(DicomTag.AccessionNumber, "");
            }

            // Modality precedence: a non-blank first ScanType value wins, then Modality, then
            // ModalitiesInStudy, and CT when none of these tags is present.
            data.Modality = dicomDataset.Get<string>(DicomTag.Modality, "CT");
            if (!dicomDataset.Contains(DicomTag.Modality) && dicomDataset.Contains(DicomTag.ModalitiesInStudy))
            {
                // https://dicomlookup.com/lookup.asp?sw=Tnumber&q=(0008,0061)
                // https://dicomlookup.com/html/DICOM-DataElement-Values.html
                data.Modality = dicomDataset.Get<string>(DicomTag.ModalitiesInStudy, "CT");
            }
            if (dicomDataset.Contains(DicomTag.ScanType))
            {
                // Only the first value of the element is read.
                var scanType = dicomDataset.Get<string>(DicomTag.ScanType, 0);
                if (!string.IsNullOrWhiteSpace(scanType))
                {
                    data.Modality = scanType;
                }
            }

            data.AccessionNumber = dicomDataset.Get<string>(DicomTag.AccessionNumber, "");
            return data;
        }

        /// <summary>
        /// 解析CFind返回结果(study级)
        /// </summary>
        /// <param name="response"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public static CFindResponseDataType DicomCFindResponse(DicomCFindResponse response, Encoding encoding)
        {
            // Same mapping as the overload above except for the patient name, which is decoded
            // from the element's raw bytes with the caller's encoding; if the tag is absent or
            // decoding throws, PatientName is not assigned here.
            var data = new CFindResponseDataType();
            var dicomDataset = response.Dataset;

            data.PatientID = dicomDataset.Get<string>(DicomTag.PatientID, "");
            data.PatientGender = dicomDataset.Get<string>(DicomTag.PatientSex, "");
            data.Phone = dicomDataset.Get<string>(DicomTag.PersonTelephoneNumbers, "");
            data.StudyID = dicomDataset.Get<string>(DicomTag.StudyID, "");
            data.StudyUID = dicomDataset.Get<string>(DicomTag.StudyInstanceUID, "");
            data.SeriesUID = dicomDataset.Get<string>(DicomTag.SeriesInstanceUID, "");
            data.ImageUID = dicomDataset.Get<string>(DicomTag.SOPInstanceUID, "");
            data.PatientBirth = dicomDataset.Get<string>(DicomTag.PatientBirthDate, "");

            try
            {
                // Reading the raw bytes bypasses the dataset's Specific Character Set, so the
                // caller's encoding alone decides how the name is read.
                var nameBytes = dicomDataset.Get<byte[]>(DicomTag.PatientName, null);
                if (nameBytes != null)
                {
                    data.PatientName = encoding.GetString(nameBytes);
                }
            }
            catch (Exception e)
            {
                logger.Error(e.StackTrace);
            }


            try
            {
                // Same age rules as the overload above: the year-marked number first, the birth
                // date when that yields 0.
                var age = dicomDataset.Get<string>(DicomTag.PatientAge, "");
                //因为区分大小写，strYear可能为y，也可能为Y，所以在截取字符串时应以较大的位置开始截取
                if (age.Contains('Y') || age.Contains('y'))
                {
                    var index = Math.Max(age.IndexOf('Y'), age.IndexOf('y'));
                    age = age.Substring(0, index);
                }
                if (!string.IsNullOrWhiteSpace(age))
                {
                    data.PatientAge = Convert.ToInt32(age);
                }

                if (data.PatientAge == 0 && !String.IsNullOrWhiteSpace(data.PatientBirth))
                {
                    data.PatientAge = CalcAgeByBirthDate(data.PatientBirth);
                }
            }
            catch (Exception e)
            {
                logger.Error(e.StackTrace);
            }

            try
            {
                var date = dicomDataset.Get<string>(DicomTag.StudyDate, "");
                var time = dicomDataset.Get<string>(DicomTag.StudyTime, "");
                string strTimeCombine = (date + time.Split('.')[0]).Replace("-", "");
                data.CreateTime = DateTime.ParseExact(strTimeCombine, new[] { "yyyyMMddHHmmss", "yyyyMMdd" }, CultureInfo.CurrentCulture, DateTimeStyles.None);
            }
            catch
            {
                data.CreateTime = DateTime.Now;
            }

            if (dicomDataset.Contains(DicomTag.AccessionNumber))
            {
                data.AccessionNumber = dicomDataset.Get<string>(DicomTag.AccessionNumber, "");
            }

            data.Modality = dicomDataset.Get<string>(DicomTag.Modality, "CT");
            if (!dicomDataset.Contains(DicomTag.Modality) && dicomDataset.Contains(DicomTag.ModalitiesInStudy))
            {
                // https://dicomlookup.com/lookup.asp?sw=Tnumber&q=(0008,0061)
                // https://dicomlookup.com/html/DICOM-DataElement-Values.html
                data.Modality = dicomDataset.Get<string>(DicomTag.ModalitiesInStudy, "CT");
            }
            if (dicomDataset.Contains(DicomTag.ScanType))
            {
                var scanType = dicomDataset.Get<string>(DicomTag.ScanType, 0);
                if (!string.IsNullOrWhiteSpace(scanType))
                {
                    data.Modality = scanType;
                }
            }

            data.AccessionNumber = dicomDataset.Get<string>(DicomTag.AccessionNumber, "");
            return data;
        }

        /// <summary>
        /// 根据出生日期计算年龄
        /// </summary>
        /// <param name="birthDay"></param>
        /// <returns></returns>
        public static int CalcAgeByBirthDate(string birthDay)
        {

            // dateBirth starts at now, so a null string, one of any length other than 8 or 10, or
            // one that fails to parse leaves both dates on the same day, and the method returns 0.
            DateTime dateNow = DateTime.Now;
            DateTime dateBirth = DateTime.Now;
            try
            {
                if (birthDay.Length == 8)
                {
                    dateBirth = DateTime.ParseExact(birthDay, "yyyyMMdd", CultureInfo.CurrentCulture);
                    
                }
                else if (birthDay.Length == 10)
                {
                    // The slash in this format matches the current culture's date separator, so
                    // 10-character dates parse only where that separator is a slash.
                    dateBirth = DateTime.ParseExact(birthDay, "yyyy/MM/dd", CultureInfo.CurrentCulture);
                }
            }
            catch (Exception e)
            {
                logger.Error("日期字符串转时间异常: {0}",birthDay);
            }

            
            // One is subtracted when this year's birthday has not come yet: born in month 6 on day
            // 15 and checked in month 6 on day 10 with a year gap of 40, the result is 39.
            int age = dateNow.Year - dateBirth.Year;
            if (dateNow.Month < dateBirth.Month || (dateNow.Month == dateBirth.Month && dateNow.Day < dateBirth.Day))
                age--;
            return age;
        }
        /// <summary>
        /// 解析CFind返回结果(工作列表)
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        public static CFindWorklistDataType DicomWorklistResponse(DicomCFindResponse cfindResponse)
        {
            // Turns one worklist reply into a record; patient fields come from the top level of
            // the dataset, while the time comes from the first scheduled procedure step item.
            var data = new CFindWorklistDataType();
            var dicomDataset = cfindResponse.Dataset;
            data.PatientID = dicomDataset.Get<string>(DicomTag.PatientID, "");
            data.PatientName = dicomDataset.Get<string>(DicomTag.PatientName, "");
            data.AccessionNumber = dicomDataset.Get<string>(DicomTag.AccessionNumber, "");
            data.PatientGender = dicomDataset.Get<string>(DicomTag.PatientSex, "");
            data.PatientBirth = dicomDataset.Get<string>(DicomTag.PatientBirthDate, "");
            data.PatientAddr = dicomDataset.Get<string>(DicomTag.PatientAddress, "");
            data.PatientPhone = dicomDataset.Get<string>(DicomTag.PersonTelephoneNumbers, "");
            try
            {

                // Same age rules as the study parsers, but a conversion error here is logged and
                // the birth-date fallback is skipped with it.
                var age = dicomDataset.Get<string>(DicomTag.PatientAge, "");
                //因为区分大小写，strYear可能为y，也可能为Y，所以在截取字符串时应以较大的位置开始截取
                if (age.Contains('Y') || age.Contains('y'))
                {
                    var index = Math.Max(age.IndexOf('Y'), age.IndexOf('y'));
                    age = age.Substring(0, index);
                }
                if (!string.IsNullOrWhiteSpace(age))
                {
                    data.PatientAge = Convert.ToInt32(age);
                }

                if (data.PatientAge == 0 && !String.IsNullOrWhiteSpace(data.PatientBirth))
                {
                    data.PatientAge = CalcAgeByBirthDate(data.PatientBirth);
                }

            }
            catch (Exception e)
            {
                logger.Error(e.StackTrace);
            }

            try
            {
                // If the sequence, its first item or the date is missing, the parse throws and
                // CreateTime keeps its default value. An empty time gives the date at midnight.
                var date = dicomDataset.Get<DicomSequence>(DicomTag.ScheduledProcedureStepSequence).Items[0].Get<string>(DicomTag.ScheduledProcedureStepStartDate);
                var time = dicomDataset.Get<DicomSequence>(DicomTag.ScheduledProcedureStepSequence).Items[0].Get<string>(DicomTag.ScheduledProcedureStepStartTime, "");
                // Unlike the study parsers, dashes are not stripped here, so only the compact date
                // form parses.
                string strTimeCombine = date + time.Split('.')[0];
                data.CreateTime = DateTime.ParseExact(strTimeCombine, new[] { "yyyyMMddHHmmss", "yyyyMMdd" }, CultureInfo.CurrentCulture, DateTimeStyles.None);
            }
            catch { }


            return data;
        }

        /// <summary>
        /// 解析CFind返回结果(工作列表)
        /// </summary>
        /// <param name="response"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public static CFindWorklistDataType DicomWorklistResponse(DicomCFindResponse cfindResponse, Encoding encoding)
        {
            // Same mapping as the overload above, except that the patient name is decoded from raw
            // bytes with the caller's encoding, age errors are dropped without logging, and a
            // failed date-plus-time parse retries with the date alone.
            var data = new CFindWorklistDataType();
            var dicomDataset = cfindResponse.Dataset;

            data.PatientID = dicomDataset.Get<string>(DicomTag.PatientID, "");
            try
            {
                var nameBytes = dicomDataset.Get<byte[]>(DicomTag.PatientName, null);
                if (nameBytes != null)
                {
                    data.PatientName = encoding.GetString(nameBytes);
                }
            }
            catch (Exception e)
            {
                logger.Error(e.StackTrace);
            }
            data.AccessionNumber = dicomDataset.Get<string>(DicomTag.AccessionNumber, "");
            data.PatientGender = dicomDataset.Get<string>(DicomTag.PatientSex, "");
            data.PatientBirth = dicomDataset.Get<string>(DicomTag.PatientBirthDate, "");
            data.PatientAddr = dicomDataset.Get<string>(DicomTag.PatientAddress, "");
            data.PatientPhone = dicomDataset.Get<string>(DicomTag.PersonTelephoneNumbers, "");
            try
            {
                var age = dicomDataset.Get<string>(DicomTag.PatientAge, "");
                //因为区分大小写，strYear可能为y，也可能为Y，所以在截取字符串时应以较大的位置开始截取
                if (age.Contains('Y') || age.Contains('y'))
                {
                    var index = Math.Max(age.IndexOf('Y'), age.IndexOf('y'));
                    age = age.Substring(0, index);
                }
                if (!string.IsNullOrWhiteSpace(age))
                {
                    data.PatientAge = Convert.ToInt32(age);
                }
                if (data.PatientAge == 0 && !String.IsNullOrWhiteSpace(data.PatientBirth))
                {
                    data.PatientAge = CalcAgeByBirthDate(data.PatientBirth);
                }
            }
            catch { }

            try
            {
                var date = dicomDataset.Get<DicomSequence>(DicomTag.ScheduledProcedureStepSequence).Items[0].Get<string>(DicomTag.ScheduledProcedureStepStartDate);
                var time = dicomDataset.Get<DicomSequence>(DicomTag.ScheduledProcedureStepSequence).Items[0].Get<string>(DicomTag.ScheduledProcedureStepStartTime, "");
                string strTimeCombine = date + time.Split('.')[0];
                data.CreateTime = DateTime.ParseExact(strTimeCombine, new[] { "yyyyMMddHHmmss", "yyyyMMdd" }, CultureInfo.CurrentCulture, DateTimeStyles.None);
            }
            catch
            {
                // Falls back to the date alone at midnight when date plus time does not parse, for
                // example when the time gives only hours and minutes.
                try
                {
                    var date = dicomDataset.Get<DicomSequence>(DicomTag.ScheduledProcedureStepSequence).Items[0].Get<string>(DicomTag.ScheduledProcedureStepStartDate);
                    // If this parse also fails, CreateTime keeps the value the new object started
                    // with.
                    data.CreateTime = DateTime.ParseExact(date, "yyyyMMdd", CultureInfo.CurrentCulture);
                }
                catch { }
            }


            return data;
        }
    }
}

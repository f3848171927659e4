using Dicom;
using Dicom.Network;

namespace QuanoVio.DicomLibrary.Client
{
    /// <summary>
    /// The client for C-FIND: builds the patient, study and worklist queries, each with the keys
    /// to match (an empty key matches anything) and the empty return keys that DimseExchange reads
    /// from the replies.
    /// </summary>
    public class DicomCFindClient : LVDicomClient
    {
        public static DicomCFindRequest CreatePatientQuery(string patientId, string patientName)
        {
            var request = new DicomCFindRequest();
            var dataset = request.Dataset;
            dataset.Add(DicomTag.QueryRetrieveLevel, "PATIENT");
            dataset.Add(DicomTag.PatientID, patientId);
            dataset.Add(DicomTag.PatientName, patientName);
            dataset.Add(DicomTag.PatientSex, string.Empty);
            dataset.Add(DicomTag.PatientBirthDate, string.Empty);
            return request;
        }

        public static DicomCFindRequest CreateStudyQuery(string patientId, string patientName, DicomDateRange studyDateTime,
            string accessionNumber, string studyId, string modalitiesInStudy, string studyInstanceUid)
        {
            var request = new DicomCFindRequest();
            var dataset = request.Dataset;
            dataset.Add(DicomTag.QueryRetrieveLevel, "STUDY");
            dataset.Add(DicomTag.PatientID, patientId);
            dataset.Add(DicomTag.PatientName, patientName);
            dataset.Add(DicomTag.PatientBirthDate, string.Empty);
            dataset.Add(DicomTag.PatientAge, string.Empty);
            dataset.Add(DicomTag.PersonTelephoneNumbers, string.Empty);
            dataset.Add(DicomTag.StudyDate, studyDateTime?.ToString());
            dataset.Add(DicomTag.StudyTime, string.Empty);
            dataset.Add(DicomTag.AccessionNumber, accessionNumber);
            dataset.Add(DicomTag.StudyID, studyId);
            dataset.Add(DicomTag.ModalitiesInStudy, modalitiesInStudy);
            dataset.Add(DicomTag.StudyInstanceUID, studyInstanceUid);
            return request;
        }

        /// <summary>
        /// Station, modality and date go into the one scheduled procedure step item.
        /// </summary>
        public static DicomCFindRequest CreateWorklistQuery(string patientId, string patientName, string stationAE,
            string stationName, string modality, DicomDateRange scheduledDateTime)
        {
            var request = new DicomCFindRequest();
            var dataset = request.Dataset;
            dataset.Add(DicomTag.PatientID, patientId);
            dataset.Add(DicomTag.PatientName, patientName);
            dataset.Add(DicomTag.PatientSex, string.Empty);
            dataset.Add(DicomTag.PatientBirthDate, string.Empty);
            dataset.Add(DicomTag.PatientAge, string.Empty);
            dataset.Add(DicomTag.PatientAddress, string.Empty);
            dataset.Add(DicomTag.PersonTelephoneNumbers, string.Empty);
            dataset.Add(DicomTag.AccessionNumber, string.Empty);
            var step = new DicomDataset();
            step.Add(DicomTag.ScheduledStationAETitle, stationAE);
            step.Add(DicomTag.ScheduledStationName, stationName);
            step.Add(DicomTag.Modality, modality);
            step.Add(DicomTag.ScheduledProcedureStepStartDate, scheduledDateTime?.ToString());
            dataset.Add(new DicomSequence(DicomTag.ScheduledProcedureStepSequence, step));
            return request;
        }
    }
}

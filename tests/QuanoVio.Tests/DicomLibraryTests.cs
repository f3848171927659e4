using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Serialization;
using Dicom;
using Dicom.IO.Buffer;
using Dicom.Network;
using QuanoVio.DicomLibrary;
using QuanoVio.DicomLibrary.DataType;
using QuanoVio.DicomLibrary.LVDicomService;
using QuanoVio.DicomLibrary.Utility;
using QuanoVio.Interface.DataType.ScsDpc;
using QuanoVio.Interface.LvImageFormat;
using Xunit;

namespace QuanoVio.Tests
{
    public class DicomLibraryTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "dicomlib-" + Guid.NewGuid().ToString("N"));

        public DicomLibraryTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>A 16-bit signed single-frame CT image of a patient with a GB18030 name.</summary>
        private static DicomDataset Image(string seriesUid, int rows, int columns, params short[] pixels)
        {
            var dataset = new DicomDataset();
            dataset.Add(DicomTag.SpecificCharacterSet, "GB18030");
            dataset.Add(DicomTag.SOPClassUID, DicomUID.CTImageStorage.UID);
            dataset.Add(DicomTag.SOPInstanceUID, DicomUID.Generate().UID);
            dataset.Add(DicomTag.StudyInstanceUID, "1.2.3");
            dataset.Add(DicomTag.SeriesInstanceUID, seriesUid);
            dataset.Add(DicomTag.Modality, "CT");
            dataset.Add(DicomTag.PatientName, "张^三");
            dataset.Add(DicomTag.PatientID, "P001");
            dataset.Add(DicomTag.PatientAge, "035Y");
            dataset.Add(DicomTag.StudyDate, "20240105");
            dataset.Add(DicomTag.StudyTime, "143000.25");
            dataset.Add(DicomTag.KVP, "90");
            dataset.Add(DicomTag.Rows, (ushort)rows);
            dataset.Add(DicomTag.Columns, (ushort)columns);
            dataset.Add(DicomTag.BitsAllocated, (ushort)16);
            dataset.Add(DicomTag.BitsStored, (ushort)16);
            dataset.Add(DicomTag.HighBit, (ushort)15);
            dataset.Add(DicomTag.PixelRepresentation, (ushort)1);
            dataset.Add(DicomTag.SamplesPerPixel, (ushort)1);
            dataset.Add(DicomTag.PhotometricInterpretation, "MONOCHROME2");
            var bytes = new byte[pixels.Length * 2];
            Buffer.BlockCopy(pixels, 0, bytes, 0, bytes.Length);
            dataset.AddOrUpdatePixelData(DicomVR.OW, new MemoryByteBuffer(bytes));
            return dataset;
        }

        private string Save(DicomDataset dataset, string name)
        {
            var path = Path.Combine(dir, name);
            new DicomFile(dataset).Save(path);
            return path;
        }

        // The folder's volume as DicomReader loads it into unmanaged memory of that many voxels.
        private short[] LoadVolume(int voxels)
        {
            var memory = Marshal.AllocHGlobal(voxels * sizeof(ushort));
            try
            {
                DicomReader.Instance.LoadDcmToPtr(dir, memory);
                var loaded = new short[voxels];
                Marshal.Copy(memory, loaded, 0, voxels);
                return loaded;
            }
            finally
            {
                Marshal.FreeHGlobal(memory);
            }
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static DicomNodeDataType Node(int port) =>
            new DicomNodeDataType { IPAddr = "127.0.0.1", Port = port, CallingAE = "QUANOVIO", CalledAE = "PACS" };

        [Fact]
        public void ScanOfTheProgramsOwnFilesFillsOneSeriesFromTheFirstFile()
        {
            for (var n = 1; n <= 2; n++)
            {
                var image = Image("1.2.3.4", 2, 2, 0, 100, 200, 300);
                image.Add(DicomTag.Manufacturer, "QuanoVio");
                Save(image, n + ".dcm");
            }

            var series = DicomUtils.ScanDicomPath(dir);

            var header = Assert.Single(series).ImageHeader;
            Assert.Equal("张 三", header.PatientInfo.PatientName);
            Assert.Equal("P001", header.PatientInfo.PatientUID);
            Assert.Equal(35, header.PatientInfo.PatientAge);
            Assert.Equal(new DateTime(2024, 1, 5, 14, 30, 0), header.CheckTime);
            Assert.Equal(90f, header.Voltage);
            Assert.Equal("1.2.3.4", series[0].DicomInfo.SeriesUID);
            Assert.True(File.Exists(Path.Combine(dir, "thumbnail.jpg")));
        }

        [Fact]
        public void ScanGroupsFilesBySeriesSortsThemAndWritesIndexAndThumbnails()
        {
            var locations = new[] { "2.0", "0.0", "1.0" };
            for (var n = 0; n < 3; n++)
            {
                var image = Image("1.2.3.10", 2, 8, new short[16]);
                image.Add(DicomTag.SliceLocation, locations[n]);
                image.Add(DicomTag.PixelSpacing, "20", "20");
                image.Add(DicomTag.SliceThickness, "53.4");
                Save(image, (n + 1) + ".dcm");
            }
            var other = Image("1.2.3.20", 2, 2, 1, 2, 3, 4);
            other.Add(DicomTag.InstanceNumber, "7");
            Save(other, "4.dcm");

            var series = DicomUtils.ScanDicomPath(dir);

            Assert.Equal(2, series.Count);
            var first = series.Single(s => s.DicomInfo.SeriesUID == "1.2.3.10");
            Assert.Equal(new[] { "2.dcm", "3.dcm", "1.dcm" }, first.DicomInfo.SortDicomFiles.Select(Path.GetFileName));
            Assert.Equal(new[] { "2.dcm", "3.dcm", "1.dcm" }, File.ReadAllLines(Path.Combine(dir, "1.2.3.10")));
            // 8 columns of 20 mm and 3 slices of 53.4 mm make a 16 x 16 cm field of view.
            Assert.Equal(GeneralScanType.ScsPqCustom101615, first.ImageHeader.ScanType);
            Assert.Equal(SortTypeEnum.InstanceNumber, series.Single(s => s.DicomInfo.SeriesUID == "1.2.3.20").DicomInfo.SortType);
            Assert.True(File.Exists(Path.Combine(dir, "1.2.3.10.jpg")));
            Assert.True(File.Exists(Path.Combine(dir, "1.2.3.20.jpg")));
            Assert.False(File.Exists(Path.Combine(dir, "thumbnail.jpg")));
        }

        [Fact]
        public void SeriesIsSortedAndLoadedIntoMemoryWithTheWindowOffset()
        {
            var locations = new[] { "3", "1", "2" };
            for (var n = 0; n < 3; n++)
            {
                var value = (short)(10 * (n + 1));
                var image = Image("1.2.3.30", 1, 2, value, (short)-2000);
                image.Add(DicomTag.SliceLocation, locations[n]);
                image.Add(DicomTag.WindowCenter, "40");
                image.Add(DicomTag.WindowWidth, "400");
                Save(image, (n + 1) + ".dcm");
            }
            var loaded = LoadVolume(6);

            // Sorted by slice location (files 2, 3, 1); width/2 - center = 160 is added and
            // anything below zero is clipped.
            Assert.Equal(new short[] { 180, 0, 190, 0, 170, 0 }, loaded);
            Assert.Equal(new[] { "2.dcm", "3.dcm", "1.dcm" }, File.ReadAllLines(Path.Combine(dir, "slice.index")));
        }

        [Fact]
        public void ScanSkipsAFileCutShortAndIndexesTheRestOfTheSeries()
        {
            for (var n = 0; n < 2; n++)
            {
                var image = Image("1.2.3.80", 1, 2, 1, 2);
                image.Add(DicomTag.SliceLocation, (1 - n).ToString());
                Save(image, (n + 1) + ".dcm");
            }
            var cut = File.ReadAllBytes(Save(Image("1.2.3.80", 1, 2, 1, 2), "3.dcm")).Take(140).ToArray();
            File.WriteAllBytes(Path.Combine(dir, "3.dcm"), cut);

            var series = DicomUtils.ScanDicomPath(dir);

            Assert.Equal(2, Assert.Single(series).DicomInfo.DicomDataItems.Count);
            Assert.Equal(new[] { "2.dcm", "1.dcm" }, File.ReadAllLines(Path.Combine(dir, "1.2.3.80")));
            Assert.True(File.Exists(Path.Combine(dir, "thumbnail.jpg")));
        }

        [Fact]
        public void SeriesWithoutAWindowClipsSlicesBelowTheFirstSlicesMinimumAtZero()
        {
            var values = new[] { new short[] { -100, 50 }, new short[] { -300, 60 } };
            for (var n = 0; n < 2; n++)
            {
                var image = Image("1.2.3.90", 1, 2, values[n]);
                image.Add(DicomTag.SliceLocation, n.ToString());
                Save(image, (n + 1) + ".dcm");
            }
            // The first slice's minimum, -100, becomes zero.
            Assert.Equal(new short[] { 0, 150, 0, 160 }, LoadVolume(4));
        }

        [Fact]
        public void MultiFrameFileWithDescendingPositionsIsLoadedBottomUp()
        {
            var image = Image("1.2.3.40", 1, 1, 5, 6, 7);
            image.AddOrUpdate(DicomTag.NumberOfFrames, "3");
            var frames = new DicomSequence(DicomTag.PerFrameFunctionalGroupsSequence);
            foreach (var z in new[] { "30", "20", "10" })
            {
                var position = new DicomDataset();
                position.Add(DicomTag.ImagePositionPatient, "0", "0", z);
                var frame = new DicomDataset();
                frame.Add(new DicomSequence(DicomTag.PlanePositionSequence, position));
                frames.Items.Add(frame);
            }
            image.Add(frames);
            Save(image, "volume.dcm");
            Assert.Equal(new short[] { 7, 6, 5 }, LoadVolume(3));
        }

        [Fact]
        public void ThumbnailKeepsTheAspectWithTheLongerSideAt256()
        {
            var pixels = Enumerable.Range(0, 300 * 150).Select(i => (short)(i % 300)).ToArray();
            var file = Save(Image("1.2.3.50", 150, 300, pixels), "wide.dcm");

            GenDcmThumbnail.Process(file);

            using (var thumbnail = new Bitmap(Path.Combine(dir, "thumbnail.jpg")))
            {
                Assert.Equal(new Size(256, 128), thumbnail.Size);
                Assert.True(thumbnail.GetPixel(2, 64).R < 40);
                Assert.True(thumbnail.GetPixel(253, 64).R > 215);
            }
            Assert.Throws<ArgumentException>(() => GenDcmThumbnail.Process(file, Path.Combine("..", "series")));
        }

        [Fact]
        public void RawDataWithItsXmlHeaderBecomesADicomFile()
        {
            var header = new LvImageHeader
            {
                CheckTime = new DateTime(2024, 3, 2, 9, 8, 7),
                ScanType = GeneralScanType.CephLateral,
                PixelDataType = LvImageDataType.UnsignedInt16,
                nx = 3, ny = 2, nz = 1, dx = 0.5f, dy = 0.5f, dz = 0.5f,
                DataFiles = { new LvDataFile { FileName = "single.raw", DataOffset = 4 } }
            };
            header.PatientInfo.PatientName = "李四";
            header.PatientInfo.PatientUID = "P002";
            header.PatientInfo.PatientIsMale = true;
            header.PatientInfo.PatientAge = 30;
            var xml = Path.Combine(dir, "header.xml");
            using (var stream = File.Create(xml)) new XmlSerializer(typeof(LvImageHeader)).Serialize(stream, header);
            using (var writer = new BinaryWriter(File.Create(Path.Combine(dir, "single.raw"))))
            {
                writer.Write(0);
                foreach (var v in new ushort[] { 1000, 1001, 1002, 1003, 1004, 1005 }) writer.Write(v);
            }

            var dataset = LVData2DcmHelper.XMLHeader2DicomDataset(xml);
            var data = LVData2DcmHelper.LoadInt16DataFromXMLHeader(xml);
            var bytes = new byte[12];
            Marshal.Copy(data, bytes, 0, 12);
            Marshal.FreeHGlobal(data);
            dataset.AddOrUpdatePixelData(DicomVR.OW, new MemoryByteBuffer(bytes));
            LVData2DcmHelper.AddDicomTags(ref dataset);
            var file = Path.Combine(dir, "image.dcm");
            new DicomFile(dataset).Save(file);

            var read = DicomFile.Open(file).Dataset;
            Assert.Equal("李四", DicomUtils.GetDicomTagName(read, DicomTag.PatientName));
            Assert.Equal("M", read.Get<string>(DicomTag.PatientSex));
            Assert.Equal("30Y", read.Get<string>(DicomTag.PatientAge));
            Assert.Equal("CT", read.Get<string>(DicomTag.Modality));
            Assert.Equal("20240302", read.Get<string>(DicomTag.StudyDate));
            Assert.Equal(2, read.Get<int>(DicomTag.Rows));
            Assert.Equal(3, read.Get<int>(DicomTag.Columns));
            Assert.Equal(new[] { 0.5f, 0.5f, 0.5f }, DicomReader.ParsePixelSpacing(read));
            // The samples (raw - 1000) are shifted so that the lowest is -1000.
            var pixels = (Dicom.Imaging.Render.GrayscalePixelDataS16)DicomReader.GetPixelData(file);
            Assert.Equal(new short[] { -1000, -999, -998, -997, -996, -995 }, pixels.Data);
        }

        [Fact]
        public unsafe void ResampleInterpolatesBetweenTheFourNeighbours()
        {
            var input = new ushort[] { 0, 100, 200, 300 };
            var output = new ushort[16];
            fixed (ushort* i = input, o = output)
                Algorithm.visImageUtility.ImageOperatorResample(i, o, new Algorithm.ivec2(2, 2), new Algorithm.ivec2(4, 4));

            Assert.Equal(new ushort[] { 0, 50, 100, 100, 100, 150, 200, 200, 200, 250, 300, 300, 200, 250, 300, 300 }, output);
        }

        [Fact]
        public unsafe void MedianFilterRemovesAnOutlierAndLeavesTheBorder()
        {
            var image = Enumerable.Repeat((ushort)10, 25).ToArray();
            image[12] = 1000;
            image[0] = 500;
            fixed (ushort* p = image)
                Algorithm.visImageUtility.MedianFilter(p, 5, 5);

            Assert.Equal(10, image[12]);
            Assert.Equal(500, image[0]);
        }

        [Fact]
        public void StudyQueryCarriesTheNameInGB18030AndDropsAnOpenDateRange()
        {
            var request = new CFindRequestDataType { PatientName = "王五", CreateTime = DateTime.MinValue, EndTime = DateTime.Now };

            var query = DimseExchange.DicomCFindStudyLevel(request).Dataset;

            Assert.Equal("GB18030", query.Get<string>(DicomTag.SpecificCharacterSet));
            Assert.Equal(Encoding.GetEncoding("GB18030").GetBytes("王五"), query.Get<byte[]>(DicomTag.PatientName));
            Assert.Equal(string.Empty, query.Get<string>(DicomTag.StudyDate));
            Assert.True(query.Contains(DicomTag.PatientSex));
        }

        [Fact]
        public void EchoAndFindReportNothingWhenNoNodeListens()
        {
            var node = Node(FreePort());
            var request = new CFindRequestDataType { PatientID = "P001", CreateTime = DateTime.Now.AddDays(-1), EndTime = DateTime.Now };

            Assert.False(LVCEchoService.CEchoRequest(node));
            Assert.Empty(LVCFindService.CFindRequest(request, node));
            Assert.Empty(LVCFindService.WorklistRequest(request, node, Encoding.GetEncoding("GB18030")));
        }

        [Fact]
        public void CGetStoresReceivedImagesInsideTheTargetFolderOnly()
        {
            var target = Path.Combine(dir, "study");
            var node = Node(FreePort());

            // The receiver listens on the node's port; the stand-in PACS link can't associate.
            Assert.Throws<DicomAssociationRejectedException>(() =>
                LVCGetService.CGetRequest(target, new CGetRequestDataType { StudyUID = "1.2.3" }, node));

            var service = new LVDicomService();
            var image = Image("1.2.3.60", 1, 1, 42);
            image.AddOrUpdate(DicomTag.SOPInstanceUID, "1.2.3.60.1");
            Assert.Equal(DicomStatus.Success, service.OnCStoreRequest(new DicomCStoreRequest(new DicomFile(image))).Status);
            Assert.Equal("1.2.3.60", DicomFile.Open(Path.Combine(target, "1.2.3.60.1.dcm")).Dataset.Get<string>(DicomTag.SeriesInstanceUID));

            image.AddOrUpdate(DicomTag.SOPInstanceUID, Path.Combine("..", "escaped"));
            Assert.Equal(DicomStatus.Warning, service.OnCStoreRequest(new DicomCStoreRequest(new DicomFile(image))).Status);
            Assert.False(File.Exists(Path.Combine(dir, "escaped.dcm")));
        }
    }
}

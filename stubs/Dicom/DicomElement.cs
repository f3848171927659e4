// Stands in for fo-dicom's DicomElement: a value kept as the bytes a file holds (little endian),
// read back as text, numbers or raw bytes.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Dicom.IO.Buffer;

namespace Dicom
{
    public class DicomElement : DicomItem
    {
        private readonly DicomVR vr;

        internal DicomElement(DicomTag tag, DicomVR vr, byte[] data, Encoding encoding) : base(tag)
        {
            this.vr = vr;
            Buffer = new MemoryByteBuffer(data);
            TextEncoding = vr.IsEncodedText ? encoding ?? Encoding.ASCII : Encoding.ASCII;
        }

        public override DicomVR ValueRepresentation => vr;

        public IByteBuffer Buffer { get; }

        internal Encoding TextEncoding { get; }

        /// <summary>
        /// The value at index n as T: text, a number, an array of all values, or the raw bytes.
        /// For text, n = -1 gives the whole value with its backslashes.
        /// </summary>
        public T Get<T>(int n = 0)
        {
            var type = typeof(T);
            if (type.IsInstanceOfType(this)) return (T)(object)this;
            if (type == typeof(byte[])) return (T)(object)Buffer.Data;
            if (vr.IsString || vr == DicomVR.UN)
            {
                var text = TextEncoding.GetString(Buffer.Data).TrimEnd(' ', '\0');
                if (type == typeof(string) && n == -1) return (T)(object)text;
                var values = text.Length == 0 ? new string[0] : text.Split('\\').Select(v => v.Trim(' ', '\0')).ToArray();
                if (type == typeof(string) && values.Length == 0) return (T)(object)string.Empty;
                return Convert<T>(values.Cast<object>().ToArray(), n);
            }
            if (vr.NumberSize > 0)
            {
                var count = Buffer.Data.Length / vr.NumberSize;
                var values = new object[count];
                for (var i = 0; i < count; i++) values[i] = ReadNumber(Buffer.Data, i * vr.NumberSize);
                return Convert<T>(values, n);
            }
            throw new DicomDataException(string.Format("Cannot read {0} {1} as {2}", Tag, vr, type.Name));
        }

        private T Convert<T>(object[] values, int n)
        {
            var type = typeof(T);
            if (type.IsArray)
            {
                var elementType = type.GetElementType();
                var array = Array.CreateInstance(elementType, values.Length);
                for (var i = 0; i < values.Length; i++) array.SetValue(ConvertValue(values[i], elementType), i);
                return (T)(object)array;
            }
            if (n < 0 || n >= values.Length)
                throw new DicomDataException(string.Format("{0} has no value at index {1}", Tag, n));
            return (T)ConvertValue(values[n], type);
        }

        private static object ConvertValue(object value, Type type)
        {
            if (type == typeof(string))
                return value is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
            var text = value as string;
            if (text != null)
                value = decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        private object ReadNumber(byte[] data, int offset)
        {
            if (vr == DicomVR.US) return BitConverter.ToUInt16(data, offset);
            if (vr == DicomVR.SS) return BitConverter.ToInt16(data, offset);
            if (vr == DicomVR.SL) return BitConverter.ToInt32(data, offset);
            if (vr == DicomVR.FL) return BitConverter.ToSingle(data, offset);
            if (vr == DicomVR.FD) return BitConverter.ToDouble(data, offset);
            return BitConverter.ToUInt32(data, offset);
        }

        /// <summary>Makes the element for values the program passes (strings, numbers).</summary>
        internal static DicomElement Create<T>(DicomTag tag, DicomVR vr, Encoding encoding, T[] values)
        {
            if (vr.IsString || vr == DicomVR.UN)
                return Create(tag, vr, EncodeText(vr, encoding, values), encoding);
            if (vr.NumberSize > 0)
            {
                var stream = new MemoryStream();
                var writer = new BinaryWriter(stream);
                foreach (object value in values)
                {
                    if (vr == DicomVR.US) writer.Write(System.Convert.ToUInt16(value, CultureInfo.InvariantCulture));
                    else if (vr == DicomVR.SS) writer.Write(System.Convert.ToInt16(value, CultureInfo.InvariantCulture));
                    else if (vr == DicomVR.SL) writer.Write(System.Convert.ToInt32(value, CultureInfo.InvariantCulture));
                    else if (vr == DicomVR.FL) writer.Write(System.Convert.ToSingle(value, CultureInfo.InvariantCulture));
                    else if (vr == DicomVR.FD) writer.Write(System.Convert.ToDouble(value, CultureInfo.InvariantCulture));
                    else writer.Write(System.Convert.ToUInt32(value, CultureInfo.InvariantCulture));
                }
                return Create(tag, vr, stream.ToArray(), encoding);
            }
            if (typeof(T) == typeof(byte)) return Create(tag, vr, values.Cast<byte>().ToArray(), encoding);
            throw new DicomDataException(string.Format("Cannot write {0} values to {1} {2}", typeof(T).Name, tag, vr));
        }

        /// <summary>The element type that a VR reads back as.</summary>
        internal static DicomElement Create(DicomTag tag, DicomVR vr, byte[] data, Encoding encoding)
        {
            if (vr == DicomVR.PN) return new DicomPersonName(tag, data, encoding);
            if (vr == DicomVR.DS) return new DicomDecimalString(tag, data, encoding);
            return new DicomElement(tag, vr, data, encoding);
        }

        /// <summary>Values joined by backslashes, padded to an even length.</summary>
        internal static byte[] EncodeText<T>(DicomVR vr, Encoding encoding, T[] values)
        {
            var text = string.Join("\\", values.Select(v => v == null ? string.Empty
                : v is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : v.ToString()));
            var bytes = (vr.IsEncodedText ? encoding ?? Encoding.ASCII : Encoding.ASCII).GetBytes(text);
            if (bytes.Length % 2 == 0) return bytes;
            Array.Resize(ref bytes, bytes.Length + 1);
            bytes[bytes.Length - 1] = (byte)vr.PaddingValue;
            return bytes;
        }
    }
}

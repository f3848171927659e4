/*
 * Holds a stage with its key and label; ToString returns the label so lists display it.
 */
namespace QuanoVio.CephPro.ReporterLib
{
	public class RecordDisplay
	{
		public CephNex.EntityVO.StageVO Data { get; set; }

		public string Key { get; set; }

		public string Value { get; set; }

		public override string ToString()
		{
			return Value;
		}
	}
}

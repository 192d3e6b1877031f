// Stand-in for Microsoft.Deployment.WindowsInstaller.Record: numbered string fields, field 0 being the
// format template.
namespace Microsoft.Deployment.WindowsInstaller
{
	public class Record
	{
		private readonly string[] _fields;

		public Record(int fieldCount)
		{
			_fields = new string[fieldCount + 1];
		}

		public void SetString(int field, string value)
		{
			_fields[field] = value;
		}

		public string GetString(int field)
		{
			return field < _fields.Length ? _fields[field] ?? "" : "";
		}
	}
}

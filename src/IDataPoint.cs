/*
 * Describes one data value with its path, identifiers, format, units and last update time; only
 * Data can be set.
 */
using System;

namespace QCA
{
	public interface IDataPoint
	{
		string DataPath { get; }
		string DataID { get; }
		string ModuleID { get;  }
		double Data { get; set; }
		string DataString { get;  }
		string Format { get;  }
		string Units { get; }
		DateTime LastUpdated { get; }
	}
}

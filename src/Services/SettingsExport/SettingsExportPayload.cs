/*
 * Carries the settings and target path for one settings export run.
 */
using Ident.ResultExplorer.TransferObjects;

namespace Ident.ResultExplorer.Services.SettingsExport
{
	public class SettingsExportPayload
	{
		public string TargetPath { get; set; }
		public Settings SettingsToExport { get; set; }
	}
}

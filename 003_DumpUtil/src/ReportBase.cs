using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json;
using Ionic.Zip;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace DumpUtil
{
	public abstract class ReportBase
		: NotifyPropertyChangedImpl
	{
		#region Properties
		protected string ZipArchivePath;
		private Guid _Id;
		private string? _IssuerId;
		private string? _IssuerName;
		private string? _IssuerEmail;
		private string? _IssuerCompany;
		private string? _Description;
		#endregion

		#region ZipEntries mirroring
		protected abstract void AddReportItem(ZipEntry archiveEntry);

		[JsonIgnore]
		public List<ReportItem> Items { get; protected set; } = new List<ReportItem>();
		#endregion

		#region Report data
		/// <summary>
		/// A GUID used to identify the person/entity reporting the problem
		/// </summary>
		public Guid Id { get => _Id; set => SetProperty(ref _Id, value); }
		/// <summary>
		/// An identifier for the computer's owner (or for multi-user systems, the individual owner)
		/// </summary>
		public string? IssuerId { get => _IssuerId; set => SetProperty(ref _IssuerId, value); }
		/// <summary>
		/// The name of the individual reporting the problem
		/// </summary>
		public string? IssuerName { get => _IssuerName; set => SetProperty(ref _IssuerName, value); }
		/// <summary>
		/// The email address of the reporting individual would like to be contacted at
		/// </summary>
		public string? IssuerEmail { get => _IssuerEmail; set => SetProperty(ref _IssuerEmail, value); }
		/// <summary>
		/// The name of the company or entity of the reporting individual
		/// </summary>
		public string? IssuerCompany { get => _IssuerCompany; set => SetProperty(ref _IssuerCompany, value); }
		/// <summary>
		/// A description the user entered for the convenience of file management
		/// </summary>
		public string? Description { get => _Description; set => SetProperty(ref _Description, value); }
		/// <summary>
		/// Custom data the client might have included, not important to the report deserialization
		/// but is nice to have.
		/// </summary>
		[JsonExtensionData]
		public JsonObject? ExtensionData {get;set;}
		#endregion

		#region Derived report data
		[JsonIgnore]
		public string Title => Path.GetFileNameWithoutExtension(ZipArchivePath);
		[JsonIgnore]
		public FileInfo ZipFileInfo => new FileInfo(ZipArchivePath);
		[JsonIgnore]
		public long ZipFileSize => ZipFileInfo is { Exists: true } zipFileInfo ? zipFileInfo.Length : 0;
		#endregion

		#region Report loading
		internal static List<Report> GetAllReports(string folder)
		{
			var returnValue = new List<Report>();
			// A failing archive is skipped. A folder that can't be enumerated gives an empty list.
			try
			{
				var ZipArchiveFiles = Directory.EnumerateFiles(folder, @"*.zip");
				foreach (var file in ZipArchiveFiles)
				{
					try
					{
						var er = Report.FromZipArchive(file);
						if (er != null)
						{
							returnValue.Add(er);
						}
					}
					catch
					{
					}
				}
			}
			catch
			{
			}
			return returnValue;
		}
		
		public static Report? FromZipArchive(string zipArchivePath)
		{
			Report? returnValue = null;
			using (var zipArchive = new ZipFile(zipArchivePath))
			{
				var ZipReportDetails = zipArchive[@"Meta/ReportDetails.json"];
				if (ZipReportDetails == null)
				{
					System.Diagnostics.Debug.WriteLine($@"Skipping archive [{zipArchivePath}] because it is missing a report log");
					return null;
				}
				try
				{
					using (var zipReportDetailsStream = ZipReportDetails.OpenReader())
					{
						returnValue = System.Text.Json.JsonSerializer.Deserialize<Report>(zipReportDetailsStream);
					}
				}
				catch
				{
					// The failed parse consumed the first reader, so the entry is opened again
					// from the start.
					using (var zipReportDetailsStream = ZipReportDetails.OpenReader())
					{
						var buffer = new byte[(int)ZipReportDetails.UncompressedSize];
						zipReportDetailsStream.Read(buffer, 0, buffer.Length);
						// Cuts trailing junk after the last '}'. The counter starts one past the
						// length and ends at the brace's index plus one: with 10 bytes and '}' at
						// index 7 it counts 11 down to 8, and 8 bytes are kept. With no '}' at
						// all, First throws and the caller skips the archive.
						var LastCurlyBrace = buffer.Length + 1;
						_ = buffer.Reverse().First(b => {
							LastCurlyBrace--;
							return (b == '}');
						});
						using (var ms = new MemoryStream(buffer, 0, LastCurlyBrace))
						{
							returnValue = System.Text.Json.JsonSerializer.Deserialize<Report>(ms);
						}
					}
				}
				// Runs while the archive is still open, because the items are built from its
				// entries. A details file holding null leaves nothing to initialize.
				returnValue?.InitializeFromArchive(zipArchivePath, zipArchive);
			}
			return returnValue;
		}
		
		protected virtual void InitializeFromArchive(string zipArchivePath, ZipFile archive)
		{
			ZipArchivePath = zipArchivePath;
			Items = new List<ReportItem>();
			// List any LogFiles
			foreach (var zipEntry in archive.Entries.Where(e => System.IO.Path.GetDirectoryName(e.FileName) != "Meta"))
			{
				AddReportItem(zipEntry);
			}
		}
		#endregion

		#region Related File Handling
		internal string? ExtractReportItem(ReportItem reportItem)
		{
			try
			{
				// The archive opened at load time is already disposed, so it is reopened and the
				// entry is found again by name.
				using (var archive = new ZipFile(ZipArchivePath))
				{
					var entry = archive.Entries.FirstOrDefault(e => e.FileName == reportItem.ArchiveEntry.FileName);
					var tempPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetFileName(entry.FileName));
					var tempIndex = 0;
					// Keeps existing temp files: "a.log" becomes "a (0).log", then "a (1).log",
					// until a free name turns up.
					while (System.IO.File.Exists(tempPath))
					{
						tempPath = System.IO.Path.Combine(
							System.IO.Path.GetTempPath(), 
							($@"{System.IO.Path.GetFileNameWithoutExtension(entry.FileName)} ({tempIndex}){System.IO.Path.GetExtension(entry.FileName)}")
						);
						tempIndex++;
					}
					using (var stream = new FileStream(tempPath, System.IO.FileMode.Create))
					{
						entry.Extract(stream);
					}
					return tempPath;
				}
			}
			catch
			{
			}
			return null;
		}
		#endregion
	}
}

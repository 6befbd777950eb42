/*
 * Runs an external segmentation module as a child process in its own folder and turns the
 * output.csv it writes into segments. The static helpers list the module folders and load module
 * objects. SegmentateUsingExternalModule first clears the files left by an earlier run. It then
 * picks the command for the requested mode, passes up to three "Param=Value" arguments and
 * forwards each console line to progress. It waits for the module's timeout and kills the process
 * if it is still running. Finally it reads errors.txt or output.csv, turning times in seconds into
 * sample positions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using AnnotationPro.Logic;
using AnnotationPro.Shared;
using System.Diagnostics;

namespace AnnotationPro.Presentation
{
	partial class AutoSegmentationServer
	{
		// Public Static Methods **************************************

		public static List<string> LoadSegmentationModuleNames()
		{
			List<string> result = new List<string>();

			// Only subdirectories count: each folder's own name becomes a module name, and plain
			// files in the modules path are ignored.
			foreach (string directory in Directory.GetDirectories(Utils.SegmentationModulesPath))
			{
				result.Add(new DirectoryInfo(directory).Name);
			}

			return result;
		}

		public static List<SegmentationModuleObject> LoadSegmentationModules()
		{
			SegmentationModuleCollection result = new SegmentationModuleCollection();
			result.LoadAll();
			return result;
		}

		// Public Methods **********************************************

		public SegmentCollection SegmentateUsingExternalModule(SegmentationModuleObject segmentationModule, SegmentationMode mode, int samplerate, IProgress<SegmentateProgressModel> progress)
		{
			string modulePath = segmentationModule.ModulePath;
			// errors.txt is deleted before the run, so any copy found afterwards was written by
			// this run and marks it as failed.
			string errorsFile = Path.Combine(modulePath, "errors.txt");

			if (File.Exists(errorsFile))
			{
				File.Delete(errorsFile);
			}
			// Remove the previous run's output.csv, so only this run's results are read.
			File.Delete(Path.Combine(modulePath, "output.csv"));

			SegmentCollection result;

			using (Process process = new Process())
			{
				// Make the process
				process.StartInfo.WorkingDirectory = modulePath;

				if (!segmentationModule.ShowConsoleWindow)
				{
					process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
				}

				// This is the fallback command; an unknown mode is only logged and still runs this
				// file.
				string executableFileName = "segmentate.bat";

				// Select the correct exe
				if (mode == SegmentationMode.Phrases)
				{
					executableFileName = segmentationModule.PhrasesExecuteCommand;
				}
				else if (mode == SegmentationMode.Words)
				{
					executableFileName = segmentationModule.WordsExecuteCommand;
				}
				else if (mode == SegmentationMode.Syllables)
				{
					executableFileName = segmentationModule.SyllablesExecuteCommand;
				}
				else if (mode == SegmentationMode.Phonemes)
				{
					executableFileName = segmentationModule.PhonemesExecuteCommand;
				}
				else
				{
					Utils.Info("Unknown segmentation mode:" + mode.ToString());
				}

				process.StartInfo.FileName = Path.Combine(modulePath, executableFileName);
				process.StartInfo.Arguments = GetCustomParamsFromModule(segmentationModule);

				process.StartInfo.UseShellExecute = false;
				process.StartInfo.RedirectStandardOutput = true;
				process.StartInfo.RedirectStandardError = true;
				process.StartInfo.CreateNoWindow = true;

				// Both streams are read asynchronously line by line, so neither pipe can fill;
				// lines are reported only when progress is set.
				process.OutputDataReceived += (sender, e) =>
				{
					if (progress != null && e.Data != null)
					{
						progress.Report(new SegmentateProgressModel() { IsOutput = true, Output = e.Data });
					}
				};
				process.ErrorDataReceived += (sender, e) =>
				{
					if (progress != null && e.Data != null)
					{
						progress.Report(new SegmentateProgressModel() { IsError = true, Error = e.Data });
					}
				};

				process.Start();
				process.BeginOutputReadLine();
				process.BeginErrorReadLine();


				// Returns early if the module ends first; otherwise the still running process is
				// killed once the timeout passes.
				process.WaitForExit(segmentationModule.Timeout);
				if (!process.HasExited)
				{
					process.Kill();
				}
				// Without a timeout, this also waits until the last output lines are reported.
				process.WaitForExit();
			}

			result = new SegmentCollection();

			// errors.txt wins over output.csv: its lines go to the module Log and an empty
			// collection is returned, even when output.csv also exists.
			if (File.Exists(errorsFile))
			{
				string[] errors = File.ReadAllLines(errorsFile);

				foreach (string error in errors)
				{
					segmentationModule.Log.AppendLine(error);
				}
				return result;
			}

			string outputFile = Path.Combine(modulePath, "output.csv");

			if (!File.Exists(outputFile))
			{
				segmentationModule.Log.AppendLine("ERROR: Output file (output.csv) not found.");
				return result;
			}

			string[] lines = File.ReadAllLines(outputFile);

			foreach (string line in lines)
			{
				string[] fields = line.Split('\t');

				// Each line must be tab-separated start, duration and label, with times in
				// seconds written with a dot. A line with fewer than three fields throws.
				var row = new { start = float.Parse(fields[0].Trim(), CultureInfo.InvariantCulture), duration = float.Parse(fields[1].Trim(), CultureInfo.InvariantCulture), label = fields[2] };

				SegmentObject segment = new SegmentObject();
				// Seconds become sample positions, e.g. start 0.5 and duration 0.25 at samplerate
				// 16000 give Start 8000 and Duration 4000.
				segment.Start = row.start * samplerate;
				segment.Duration = row.duration * samplerate;
				segment.Label = row.label;

				result.Add(segment);
			}

			return result;
		}

		private string GetCustomParamsFromModule(SegmentationModuleObject segmentationModule)
		{
			List<string> args = new List<string>();
			args.Add(GetCustomParamFromModule(segmentationModule.Param1));
			args.Add(GetCustomParamFromModule(segmentationModule.Param2));
			args.Add(GetCustomParamFromModule(segmentationModule.Param3));
			// Empty params still add a blank slot, and Trim only clears the ends: only Param2
			// "b=2" gives "b=2", but Param1 "a=1" with Param3 "c=3" gives "a=1  c=3".
			return string.Join(" ", args).Trim();
		}

		private string GetCustomParamFromModule(SegmentationParam param)
		{
			// A missing param or one with an empty Value adds nothing, so optional params need no
			// special handling by the caller.
			if (param == null || string.IsNullOrEmpty(param.Value))
			{
				return string.Empty;
			}
			else
			{
				return param.Param + "=" + param.Value;
			}
		}

		public SegmentationModuleObject LoadModule(string moduleName)
		{
			// The name is joined to the modules path, so the folder names from
			// LoadSegmentationModuleNames load back as modules.
			return SegmentationModuleObject.Load(Path.Combine(Utils.SegmentationModulesPath, moduleName));
		}
	}
}

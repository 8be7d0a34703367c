using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace GarvaNia.Tests
{
    /// <summary>
    /// GarvaNia's jobs, run as a person runs them: the program started under Mono, answers typed at its prompts,
    /// against the management-server stand-in that tests/run.sh starts (stubs/ManagementServer).
    /// </summary>
    public class GarvaNiaTests
    {
        static readonly string Address = System.Environment.GetEnvironmentVariable("STANDIN_ADDRESS") ?? "localhost";
        static readonly string HttpsPort = System.Environment.GetEnvironmentVariable("STANDIN_HTTPS_PORT") ?? "8443";
        static readonly string HttpPort = System.Environment.GetEnvironmentVariable("STANDIN_HTTP_PORT") ?? "8080";
        static readonly string Server = Address + ":" + HttpsPort;

        static string Run(string arguments, string input = "")
        {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(GarvaNiaTests).Assembly.Location), "GarvaNia.exe");
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (Process process = Process.Start(start))
            {
                process.StandardInput.Write(input + "\n");
                process.StandardInput.Close();
                var error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(120000), "GarvaNia did not end");
                return output + error.Result;
            }
        }

        static string Login(string user = "admin", string password = "Adm1nPass")
        {
            return Server + "\nB\n" + user + "\n" + password + "\n";
        }

        [Fact]
        public void CommandLineLoginSucceedsAndRefusesWrongPasswordAndUnknownServer()
        {
            Assert.Contains("Login succeeded.", Run(Server + " B admin Adm1nPass x"));
            Assert.Contains("Invalid credentials for: ", Run(Server + " B admin wrong x"));
            Assert.Contains("Server not found: ", Run(Address + ":1 B admin Adm1nPass x"));
        }

        [Fact]
        public void ChangeCameraPasswordWritesTheNewPassword()
        {
            string output = Run("", "1\n" + Login() + "192.0.2.11\nNewSecret1\n");
            Assert.Contains("Login succeeded.", output);
            Assert.Contains("Current password ", output);
            Assert.Contains("New password NewSecret1", output);
            Assert.Contains("<ipaddress>192.0.2.11</ipaddress><username>root</username><password>NewSecret1</password>",
                Run("", "2\n" + Login()));
        }

        [Fact]
        public void ChangeCameraPasswordRefusesAnUnknownIp()
        {
            Assert.Contains("Invalid ipAddress input", Run("", "1\n" + Login() + "192.0.2.99\n"));
        }

        [Fact]
        public void ListOfPasswordsPrintsEveryCamera()
        {
            string output = Run("", "2\n" + Login());
            Assert.Contains("<ipaddress>192.0.2.12</ipaddress><username>admin</username><password>cam-pass-12</password>", output);
            Assert.Contains("<ipaddress>192.0.2.13</ipaddress><username>service</username><password>cam-pass-13</password>", output);
        }

        [Fact]
        public void CameraRecordingIsStartedAndStopped()
        {
            string menu3 = "3\n" + Address + ":" + HttpPort + "\n192.0.2.12\n";
            Run("", menu3 + "start\n");
            Assert.Contains("Current recording status of Parking camera is - True", Run("", menu3 + "stop\n"));
            Assert.Contains("Current recording status of Parking camera is - False", Run("", menu3 + "\n"));
        }

        [Fact]
        public void CameraRecordingRefusesAnUnknownIp()
        {
            Assert.Contains("Camera does not exists", Run("", "3\n" + Address + ":" + HttpPort + "\n192.0.2.99\n"));
        }

        [Fact]
        public void RecordingFlagThatFailsValidationIsNotSaved()
        {
            var client = new ConfigApiClient { ServerAddress = Address, Serverport = int.Parse(HttpPort) };
            client.Initialize();
            const string path = "Camera[2D3E4F5A-6B7C-4D8E-9FA0-1B2C3D4E5F13]";
            var camera = client.GetItem(path);
            camera.Properties.First(p => p.Key == "RecordingEnabled").Value = "Sometimes";

            var result = client.ValidateItem(camera);
            Assert.False(result.ValidatedOk);
            Assert.Equal("RecordingEnabled", result.ErrorResults.Single().ErrorProperty);
            Assert.False(client.SetItem(camera).ValidatedOk);
            Assert.Equal("True", client.GetItem(path).Properties.First(p => p.Key == "RecordingEnabled").Value);
        }
    }
}

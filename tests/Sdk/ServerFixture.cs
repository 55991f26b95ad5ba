using System;
using System.IO;
using System.Threading.Tasks;
using CyleNo.Sdk.Api;
using CyleNo.StandIn;
using Xunit;

namespace CyleNo.Tests.Sdk
{
    /// <summary>
    /// Runs the stand-in server in this process on a free loopback port, with the seed file of
    /// stubs/Server; stored tokens go to a temporary folder.
    /// </summary>
    public sealed class ServerFixture : IDisposable
    {
        public static readonly Guid Anna = new Guid("6c1c9f64-3c0e-4a0b-9d55-1f2b3c4d5e01");
        public static readonly Guid MeierBau = new Guid("0b7e4d1a-8f2c-4c6e-a1d3-2e5f6a7b8c01");
        public static readonly Guid SchoolNord = new Guid("3d9a1c2b-5e6f-4a7b-8c9d-0e1f2a3b4c01");

        public ServerFixture()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Directory.CreateTempSubdirectory("cyleno-tokens").FullName);
            var seed = Path.Combine(Root, "stubs", "Server", "seed.json");
            Server = StandInServer.Start(new[] { "--urls", "http://127.0.0.1:0", "--seed", seed, "--signin-user", "anna@example.com" });
        }

        public static string Root
        {
            get
            {
                var dir = new DirectoryInfo(AppContext.BaseDirectory);
                while (!File.Exists(Path.Combine(dir.FullName, "CyleNo.sln"))) dir = dir.Parent;
                return dir.FullName;
            }
        }

        public StandInServer Server { get; }

        public string Address => Server.Address;

        /// <summary>
        /// A core signed in with e-mail and password, on the given team.
        /// </summary>
        public Core SignIn(string email = "anna@example.com", string password = "anna-secret", string team = "meier-bau", Guid? application = null)
        {
            var core = new Core(application ?? Guid.NewGuid(), keepTokens: false);
            Assert.Equal(System.Net.HttpStatusCode.OK, core.ConnectWithLoginPassword(Address, email, password));
            if (team != null) Assert.True(core.SetTeam(team));
            return core;
        }

        /// <summary>
        /// A new empty project of the team, made on the server's side (the SDK has no call for it).
        /// </summary>
        public Guid NewProject(string team = "meier-bau")
        {
            var project = new System.Text.Json.Nodes.JsonObject { ["name"] = "Test " + Guid.NewGuid(), ["teamSlug"] = team };
            return Server.State.Store.Create(team, "projects", null, project).Id;
        }

        public void Dispose() => Server.StopAsync().GetAwaiter().GetResult();
    }

    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
    }
}

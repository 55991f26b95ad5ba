// Stand-in for the CyleNo cloud service, which cannot be had here. A small in-memory server for
// trying the SDK: sign-in (token, authorize, revocation), user and teams, and a generic store for
// the regular REST resources. Initial users, teams, projects and element types (with their
// property sets) come from a seed file; everything else is what clients send.
// Start: dotnet run --project stubs/Server -- --urls http://127.0.0.1:5080 --seed stubs/Server/seed.json
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace CyleNo.StandIn
{
    public class User
    {
        public Guid Id { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
    }

    public class Team
    {
        public Guid Id { get; set; }
        public string Slug { get; set; }
        public string Name { get; set; }
        public Guid Owner { get; set; }
        public HashSet<Guid> Members { get; } = new HashSet<Guid>();
    }

    /// <summary>
    /// A change made through the REST API, with who made it.
    /// </summary>
    public class Change
    {
        public string Kind { get; set; }
        public Item Item { get; set; }
        public Guid UserId { get; set; }
        public Guid? ClientId { get; set; }
        public Guid? ApplicationId { get; set; }
        public List<Guid> ObjectIds { get; set; }
    }

    /// <summary>
    /// Everything the server knows, in memory.
    /// </summary>
    public class ServerState
    {
        public JsonObject Configurations { get; set; } = new JsonObject();
        public List<User> Users { get; } = new List<User>();
        public List<Team> Teams { get; } = new List<Team>();
        public Store Store { get; } = new Store();
        public Auth Auth { get; } = new Auth();

        /// <summary>
        /// E-mail of the user whom the authorize endpoint signs in (the browser page is not
        /// rebuilt).
        /// </summary>
        public string SignInUser { get; set; }

        public ConcurrentDictionary<Guid, Change> Locks { get; } = new ConcurrentDictionary<Guid, Change>();
        public ConcurrentDictionary<(Guid, string), JsonNode> Cache { get; } = new ConcurrentDictionary<(Guid, string), JsonNode>();

        /// <summary>
        /// Raised after each change that clients may be told of.
        /// </summary>
        public event Action<Change> Changed;

        public void Notify(Change change) => Changed?.Invoke(change);

        private readonly ConcurrentDictionary<string, ConcurrentDictionary<string, bool>> _subscriptions = new ConcurrentDictionary<string, ConcurrentDictionary<string, bool>>();

        /// <summary>
        /// Billing stand-in: teams have no subscription; only a caller inside this process (a
        /// test) can give one, there is no route, seed entry or setting for it.
        /// </summary>
        public void GrantSubscription(string teamSlug, string product) => _subscriptions.GetOrAdd(teamSlug, _ => new ConcurrentDictionary<string, bool>())[product] = true;

        public IEnumerable<string> Subscriptions(string teamSlug) => _subscriptions.TryGetValue(teamSlug, out var products) ? products.Keys : Enumerable.Empty<string>();

        public User FindUser(Guid id) => Users.FirstOrDefault(u => u.Id == id);

        public Team FindTeam(string slugOrId) => Teams.FirstOrDefault(t => t.Slug == slugOrId || t.Id.ToString() == slugOrId);

        public void LoadSeed(string path)
        {
            var seed = JsonNode.Parse(File.ReadAllText(path)).AsObject();
            Configurations = seed["configurations"]?.AsObject() ?? new JsonObject();
            foreach (var u in seed["users"]?.AsArray() ?? new JsonArray())
                Users.Add(new User { Id = Guid.Parse((string)u["id"]), Email = (string)u["email"], Password = (string)u["password"], Name = (string)u["name"] });
            foreach (var t in seed["teams"]?.AsArray() ?? new JsonArray())
            {
                var team = new Team { Id = Guid.Parse((string)t["id"]), Slug = (string)t["slug"], Name = (string)t["name"], Owner = UserId((string)t["owner"]) };
                foreach (var member in t["members"]?.AsArray() ?? new JsonArray())
                    team.Members.Add(UserId((string)member));
                Teams.Add(team);
            }
            foreach (var p in seed["projects"]?.AsArray() ?? new JsonArray())
            {
                var project = p.DeepClone().AsObject();
                var team = FindTeam((string)project["team"]);
                project.Remove("team");
                project["teamSlug"] = team.Slug;
                project["teamName"] = team.Name;
                project["teamId"] = team.Id.ToString();
                Store.Create(team.Slug, "projects", null, project);
            }
            foreach (var e in seed["elementTypes"]?.AsArray() ?? new JsonArray())
            {
                var elementType = e.DeepClone().AsObject();
                var team = FindTeam((string)elementType["team"]);
                var propertySets = elementType["propertySets"]?.AsArray() ?? new JsonArray();
                elementType.Remove("team");
                elementType.Remove("propertySets");
                var stored = Store.Create(team.Slug, "elementtypes", null, elementType);
                foreach (var propertySet in propertySets)
                    Store.Create(team.Slug, "propertysets", stored.Id, propertySet.DeepClone().AsObject());
            }
        }

        private Guid UserId(string email) => Users.First(u => u.Email == email).Id;
    }

    public class StandInServer
    {
        public WebApplication App { get; private set; }
        public ServerState State { get; } = new ServerState();

        /// <summary>
        /// The address the server listens on, for example http://127.0.0.1:5080.
        /// </summary>
        public string Address => App.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();

        public static void Main(string[] args)
        {
            var server = Start(args);
            Console.WriteLine($"CyleNo stand-in server listening on {server.Address}");
            server.App.WaitForShutdown();
        }

        /// <summary>
        /// Arguments: --urls (the address to bind), --seed (seed file), --signin-user (e-mail of
        /// the user the authorize endpoint signs in).
        /// </summary>
        public static StandInServer Start(string[] args)
        {
            var server = new StandInServer();
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.ClearProviders();
            if (builder.Configuration["seed"] != null)
                server.State.LoadSeed(builder.Configuration["seed"]);
            server.State.SignInUser = builder.Configuration["signin-user"];

            server.App = builder.Build();
            Routes.Map(server.App, server.State);
            Hubs.Map(server.App, server.State);
            server.App.Start();
            return server;
        }

        public Task StopAsync() => App.StopAsync();
    }
}

/*
 * Control runs from the argument check through sign-in to the listing, and the exit code tells
 * where it stopped: 2 for a wrong argument count, 1 for a failed sign-in, 0 after all teams are
 * printed.
 */
using System;
using System.Threading.Tasks;
using CyleNo.Sdk.Api;
using CyleNo.Sdk.Utilities;
using CyleNo.Sdk.Utilities.V2;

namespace ListProjects
{
    /// <summary>
    /// Signs in with e-mail and password, lists the teams, and the projects of each team.
    /// Usage: ListProjects {server address} {e-mail} {password}
    /// </summary>
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: ListProjects <server address> <e-mail> <password>");
                return 2;
            }

            var connection = new Connection(Guid.NewGuid(), "ListProjects", "1.0", keepTokens: false) { Host = args[0] };
            // Only ConnectionException is turned into exit code 1; any other exception from
            // sign-in is not caught here and leaves Main.
            try
            {
                await connection.AuthorizeViaLoginPasswordAsync(args[1], args[2]);
            }
            catch (ConnectionException)
            {
                Console.Error.WriteLine($"Sign-in of {args[1]} at {args[0]} failed.");
                return 1;
            }

            var core = new Core(connection);
            Console.WriteLine($"Signed in as {core.GetUserInfo().FullName}");
            foreach (var team in core.GetTeams())
            {
                Console.WriteLine($"Team {team.Name} ({team.Slug})");
                // SetTeam runs before the projects are read in each pass, so every listing is
                // taken after that pass's team is set.
                core.SetTeam(team.Slug);
                foreach (var project in core.Projects.GetShortProjects())
                    Console.WriteLine($"  Project {project.Name}: {project.ShortDescription}");
            }
            return 0;
        }
    }
}

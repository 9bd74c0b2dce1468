// Stand-in for the music service that the request classes call, which is gone. A small HTTP
// service on 127.0.0.1 that answers the ten methods from catalogue.json beside it, keeping
// sessions, reported plays and downloads, and queues in memory.
// Start: StandInService.exe PORT [--nested-search]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    public class StandInService
    {
        private const int PageSize = 2;

        private readonly JObject catalogue;
        private readonly bool nestedSearch;
        private readonly HashSet<string> sessions = new HashSet<string>();
        private readonly Dictionary<string, int> reported = new Dictionary<string, int>();
        private readonly Dictionary<string, List<int>> queues = new Dictionary<string, List<int>>();
        private HttpListener listener;

        /// <summary>
        /// With nestedSearch, search results come as result.result.Songs instead of result.result.
        /// </summary>
        public StandInService(bool myNestedSearch)
        {
            catalogue = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalogue.json")));
            nestedSearch = myNestedSearch;
        }

        public static void Main(string[] args)
        {
            var service = new StandInService(args.Contains("--nested-search"));
            service.Start(int.Parse(args[0]));
            Console.WriteLine("listening on http://127.0.0.1:{0}/", args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start(int port)
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                byte[] answer = Encoding.UTF8.GetBytes(Answer(JObject.Parse(body)).ToString(Formatting.None));
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }

        private JObject Answer(JObject request)
        {
            string method = (string)request["method"];
            JObject parameters = request["parameters"] as JObject ?? new JObject();
            string client = (string)request["header"]["client"];
            string session = (string)request["header"]["session"];
            bool known = session != null && sessions.Contains(session);
            Console.WriteLine("{0} client={1} session={2}", method, client, known ? "known" : "unknown");

            if (method == "initiateSession")
            {
                string issued = Guid.NewGuid().ToString("N");
                sessions.Add(issued);
                return new JObject { ["header"] = new JObject { ["session"] = issued }, ["result"] = issued };
            }
            if (!known)
            {
                return Fault(1, "no live session");
            }
            switch (method)
            {
                case "logoutUser":
                    sessions.Remove(session);
                    return Result(session);
                case "getResultsFromSearch":
                    return Search((string)parameters["query"]);
                case "popularGetSongs":
                    var popular = Songs().OrderByDescending(Popularity).Select(s => Song(s, true));
                    return Result(new JObject { ["Songs"] = new JArray(popular) });
                case "userGetPlaylists":
                    return Playlists(User((string)parameters["userID"]));
                case "playlistGetSongs":
                    var playlist = catalogue["users"].SelectMany(u => u["playlists"]).FirstOrDefault(p => (string)p["playlistID"] == (string)parameters["playlistID"]);
                    return playlist == null ? Fault(2, "unknown playlist") : Result(new JObject { ["Songs"] = SongsOf(playlist["songs"]) });
                case "userGetSongsInLibrary":
                    return Library(User((string)parameters["userID"]), (int)parameters["page"]);
                case "markSongDownloadedEx":
                case "markSongQueueSongPlayed":
                case "removeSongsFromQueue":
                    return client == "jsqueue" ? Queue(method, parameters) : Fault(3, method + " is for the jsqueue client");
                default:
                    return Fault(4, "unknown method " + method);
            }
        }

        private JObject Search(string query)
        {
            string[] words = Words(query);
            var found = Songs().Where(s => !words.Except(Words(s["SongName"] + " " + s["ArtistName"] + " " + s["AlbumName"])).Any());
            var songs = new JArray(found.Select(s => Song(s, false)));
            return Result(new JObject { ["result"] = nestedSearch ? (JToken)new JObject { ["Songs"] = songs } : songs });
        }

        private JObject Playlists(JToken user)
        {
            if (user == null)
            {
                return Fault(2, "unknown user");
            }
            var playlists = user["playlists"].Select(p => new JObject { ["playlistID"] = p["playlistID"], ["name"] = p["name"], ["about"] = p["about"] });
            return Result(new JObject { ["Playlists"] = new JArray(playlists) });
        }

        private JObject Library(JToken user, int page)
        {
            if (user == null)
            {
                return Fault(2, "unknown user");
            }
            var library = user["library"].ToList();
            var songs = SongsOf(library.Skip(page * PageSize).Take(PageSize));
            return Result(new JObject { ["hasMore"] = (page + 1) * PageSize < library.Count, ["Songs"] = songs });
        }

        private JObject Queue(string method, JObject parameters)
        {
            string queueID = (string)parameters["songQueueID"] ?? "";
            List<int> queue;
            if (!queues.TryGetValue(queueID, out queue))
            {
                queue = new List<int>();
            }
            if (method == "removeSongsFromQueue")
            {
                var listed = parameters["songQueueSongIDs"].Select(id => (int)id).ToList();
                return Result(queue.RemoveAll(listed.Contains) > 0);
            }
            string songID = (string)parameters["songID"];
            bool knownSong = Songs().Any(s => (string)s["SongID"] == songID);
            if (knownSong)
            {
                reported[songID] = Reported(songID) + 1;
            }
            if (method == "markSongQueueSongPlayed")
            {
                queue.Add((int)parameters["songQueueSongID"]);
                queues[queueID] = queue;
            }
            return Result(new JObject { ["Result"] = knownSong });
        }

        private IEnumerable<JToken> Songs()
        {
            return catalogue["songs"];
        }

        private JArray SongsOf(IEnumerable<JToken> songIDs)
        {
            return new JArray(songIDs.Select(id => Song(Songs().First(s => (string)s["SongID"] == (string)id), true)));
        }

        private JToken User(string userID)
        {
            return catalogue["users"].FirstOrDefault(u => (string)u["userID"] == userID);
        }

        private int Reported(string songID)
        {
            int count;
            return reported.TryGetValue(songID, out count) ? count : 0;
        }

        private int Popularity(JToken song)
        {
            return (int)song["SongPlays"] + Reported((string)song["SongID"]);
        }

        /// <summary>
        /// Search answers carry the title in SongName; playlist, library and popular answers in Name.
        /// </summary>
        private JObject Song(JToken song, bool titleInName)
        {
            var copy = (JObject)song.DeepClone();
            copy["Popularity"] = Popularity(song).ToString();
            if (titleInName)
            {
                copy["Name"] = copy["SongName"];
                copy.Remove("SongName");
            }
            return copy;
        }

        private static string[] Words(string text)
        {
            return Regex.Split((text ?? "").ToLowerInvariant(), @"[^\p{L}\p{Nd}]+").Where(w => w.Length > 0).ToArray();
        }

        private static JObject Result(JToken result)
        {
            return new JObject { ["header"] = new JObject(), ["result"] = result };
        }

        private static JObject Fault(int code, string message)
        {
            return new JObject { ["header"] = new JObject(), ["fault"] = new JObject { ["code"] = code, ["message"] = message } };
        }
    }
}

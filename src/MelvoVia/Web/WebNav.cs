/*
 * Builds a navigation strip shared by locally served web pages. The `Links` table lists each page
 * with an id, a label and a loopback port. `Html` renders one anchor per entry and highlights the
 * current page. `Style` supplies the CSS for the classes that `Html` emits, and `Find` looks up
 * one entry by id.
 */
using System.Text;

namespace MelvoVia.Web
{
    // Shared nav strip for the mods' web UIs. Adding a new page is a one-line change
    // here.
    public static class WebNav
    {
        /// <summary>
        /// One page entry: an immutable id, label and port triple, from which the page address is
        /// derived.
        /// </summary>
        public sealed class Link
        {
            public readonly string Id;
            public readonly string Label;
            public readonly int Port;

            public Link(string id, string label, int port)
            {
                Id = id;
                Label = label;
                Port = port;
            }

            public string Url => "http://127.0.0.1:" + Port + "/";
        }

        /// <summary>
        /// Array order is the order the links appear in the strip, and `Find` returns the first
        /// entry whose id matches.
        /// </summary>
        public static readonly Link[] Links =
        {
            new Link("monsters",     "Monsters",          8777),
            new Link("searoute",     "SeaRoute",          8778),
            new Link("longboat",     "Harpoon Longboat",  8779),
            new Link("tradewind",    "TradeWind",         8780),
            new Link("safeharbor",   "Safe Harbor",       8781),
            new Link("hub",          "ELVOTIA Hub",           8782),
            new Link("vault",        "Viking Vault",      8783),
            new Link("qolvault",     "QoL Vault Buttons", 8784),
            new Link("qolinventory", "QoL Inventory Buttons", 8785),
            new Link("cacophony",    "Cacophony",         8787),
            new Link("ominous",      "Ominous",           8788),
            new Link("pebble",       "Pebble",            8789),
            new Link("trolls",       "Trolls",            8790),
            new Link("transporter",  "Transporter",       8791),
        };

        /// <summary>
        /// A page must embed this CSS itself for the nav.top, .brand and a.here classes from `Html`
        /// to be styled.
        /// </summary>
        public const string Style =
"nav.top{position:sticky;top:0;z-index:20;font-family:Segoe UI,Arial,sans-serif;background:#0d1219;border-bottom:1px solid #2b3b4c;padding:6px 14px;display:flex;align-items:center;gap:6px;flex-wrap:wrap}\nnav.top .brand{color:#7f8fa0;font-size:11px;text-transform:uppercase;letter-spacing:.6px;margin-right:8px}\nnav.top a{color:#9fc3dd;text-decoration:none;font-size:13px;padding:4px 9px;border-radius:5px}\nnav.top a:hover{background:#1a2530}\nnav.top a.here{background:#3a2b4c;border:1px solid #55406b;color:#efe0ff}\n";

        // Build the nav markup. currentId marks the page the user is already on.
        public static string Html(string currentId)
        {
            var sb = new StringBuilder();
            sb.Append("<nav class='top'><span class='brand'>MelvoVia</span>");
            foreach (var l in Links)
            {
                sb.Append("<a class='");
                // The comparison is exact and case-sensitive. A null or unknown `currentId` leaves
                // every class attribute empty, while `Html("trolls")` marks only the Trolls link,
                // since ids in the table are unique.
                if (l.Id == currentId) sb.Append("here");
                sb.Append("' href='").Append(l.Url).Append("'>").Append(l.Label).Append("</a>");
            }
            sb.Append("</nav>");
            return sb.ToString();
        }

        public static Link Find(string id)
        {
            // Linear scan over `Links`, so callers must handle the null returned for an unknown
            // id.
            foreach (var l in Links) if (l.Id == id) return l;
            return null;
        }
    }
}

// Stand-in for Android.Net.Uri: parses scheme, authority, path, query and fragment.
namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        string text;

        public string Scheme { get; private set; }
        public string Authority { get; private set; }
        public string Path { get; private set; }
        public string Query { get; private set; }
        public string Fragment { get; private set; }

        public static Uri Parse(string uriString)
        {
            var uri = new Uri { text = uriString };
            string rest = uriString;
            int colon = rest.IndexOf(':');
            if (colon > 0)
            {
                uri.Scheme = rest.Substring(0, colon);
                rest = rest.Substring(colon + 1);
            }
            int hash = rest.IndexOf('#');
            if (hash >= 0)
            {
                uri.Fragment = rest.Substring(hash + 1);
                rest = rest.Substring(0, hash);
            }
            // An opaque uri (tel:, package:) has no authority, path or query.
            if (uri.Scheme == null || rest.StartsWith("//"))
            {
                int question = rest.IndexOf('?');
                if (question >= 0)
                {
                    uri.Query = rest.Substring(question + 1);
                    rest = rest.Substring(0, question);
                }
                if (rest.StartsWith("//"))
                {
                    int slash = rest.IndexOf('/', 2);
                    uri.Authority = slash < 0 ? rest.Substring(2) : rest.Substring(2, slash - 2);
                    rest = slash < 0 ? "" : rest.Substring(slash);
                }
                // Path, Query and Fragment keep any %-escapes as written; Android's getters of the
                // same names decode them.
                uri.Path = rest;
            }
            return uri;
        }

        public static Uri FromFile(Java.IO.File file)
        {
            return Parse("file://" + file.AbsolutePath);
        }

        public override string ToString()
        {
            return text;
        }

        public class Builder
        {
            string scheme, authority, path, query, fragment;

            public Builder Scheme(string scheme)
            {
                this.scheme = scheme;
                return this;
            }

            public Builder Authority(string authority)
            {
                this.authority = authority;
                return this;
            }

            public Builder Path(string path)
            {
                this.path = path;
                return this;
            }

            public Builder Query(string query)
            {
                this.query = query;
                return this;
            }

            public Builder Fragment(string fragment)
            {
                this.fragment = fragment;
                return this;
            }

            public Uri Build()
            {
                // Parts are joined as given, with no encoding, whereas Android's Builder encodes
                // the path and query where needed.
                return Parse(scheme + ":" + (authority != null ? "//" + authority : "") + path
                    + (query != null ? "?" + query : "") + (fragment != null ? "#" + fragment : ""));
            }
        }
    }
}

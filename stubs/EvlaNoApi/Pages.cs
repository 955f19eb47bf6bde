// Stand-in for the EvlaNo web pages (not served here): the plain HTML pages the app's config names and shows in web views.
using System;
using System.Linq;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace EvlaNoApi
{
    public static class Pages
    {
        private static string H(object s) => (s?.ToString() ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");

        private static string L(string lang, string fr, string en) => lang == "en_US" ? en : fr;

        private static IResult Html(string title, string body) =>
            Results.Content($"<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>{H(title)}</title></head>\n<body><h1>{H(title)}</h1>\n{body}\n</body></html>\n",
                "text/html; charset=utf-8");

        private static string RecipeLink(RecipeData r) => $"evlano://diagnostics-recette?RecipeTypeId={r.TypeId}&SelectedRecipeId={r.Id}";

        private static string ProductLink(ProductData p) => $"evlano://diagnostics-ingredient?IngredientTypeId={p.CategoryId}&SelectedIngredientId={p.Id}";

        private static string LoginForm(string lang, string error) =>
            (error == null ? "" : $"<p id=\"error\">{H(error)}</p>\n")
            + "<form method=\"post\">\n"
            + $"<p><label>{L(lang, "Identifiant", "Login")} <input name=\"login\"></label></p>\n"
            + $"<p><label>{L(lang, "Mot de passe", "Password")} <input type=\"password\" name=\"password\"></label></p>\n"
            + $"<p><button type=\"submit\">{L(lang, "Se connecter", "Sign in")}</button></p>\n</form>\n"
            + $"<p><a href=\"/{lang}/web/signup\">{L(lang, "Créer un compte", "Create an account")}</a></p>";

        private static string SignupForm(string lang, string error) =>
            (error == null ? "" : $"<p id=\"error\">{H(error)}</p>\n")
            + "<form method=\"post\">\n"
            + $"<p><label>{L(lang, "Identifiant", "Login")} <input name=\"login\"></label></p>\n"
            + $"<p><label>{L(lang, "Mot de passe", "Password")} <input type=\"password\" name=\"password\"></label></p>\n"
            + $"<p><label>{L(lang, "Nom", "Name")} <input name=\"name\"></label></p>\n"
            + $"<p><label>{L(lang, "Nom affiché", "Display name")} <input name=\"display_name\"></label></p>\n"
            + $"<p><button type=\"submit\">{L(lang, "Créer le compte", "Create the account")}</button></p>\n</form>";

        private static string SignedIn(string lang, UserData u) =>
            $"<p>{L(lang, "Connecté en tant que", "Signed in as")} <span id=\"user\">{H(u.DisplayName)}</span> ({H(u.Login)})</p>";

        public static void Map(WebApplication app, Store st)
        {
            var web = app.MapGroup("/{lang}/web").AddEndpointFilter(async (ctx, next) =>
                Store.Langs.Contains(ctx.HttpContext.GetRouteValue("lang") as string) ? await next(ctx) : Results.NotFound());

            web.MapGet("/login", (HttpContext c, string lang) =>
            {
                lock (st)
                {
                    var u = Api.Current(st, c)?.User;
                    return Html(L(lang, "Connexion", "Sign in"), (u == null ? "" : SignedIn(lang, u) + "\n") + LoginForm(lang, null));
                }
            });

            web.MapPost("/login", async (HttpContext c, string lang) =>
            {
                var f = c.Request.HasFormContentType ? await c.Request.ReadFormAsync() : null;
                lock (st)
                {
                    var u = f == null ? null : Api.Find(st, f["login"], f["password"]);
                    if (u == null)
                    {
                        return Html(L(lang, "Connexion", "Sign in"), LoginForm(lang, L(lang, "Identifiant ou mot de passe incorrect.", "Wrong login or password.")));
                    }
                    Api.SignIn(st, c, u);
                    return Html(L(lang, "Connexion", "Sign in"), SignedIn(lang, u));
                }
            });

            web.MapGet("/signup", (string lang) => Html(L(lang, "Créer un compte", "Sign up"), SignupForm(lang, null)));

            web.MapPost("/signup", async (HttpContext c, string lang) =>
            {
                var f = c.Request.HasFormContentType ? await c.Request.ReadFormAsync() : null;
                var title = L(lang, "Créer un compte", "Sign up");
                string login = f?["login"], password = f?["password"], name = f?["name"], display = f?["display_name"];
                if (string.IsNullOrWhiteSpace(login) || string.IsNullOrEmpty(password))
                {
                    return Html(title, SignupForm(lang, L(lang, "Identifiant et mot de passe requis.", "Login and password are required.")));
                }
                lock (st)
                {
                    if (st.Users.Any(x => string.Equals(x.Login, login.Trim(), StringComparison.OrdinalIgnoreCase)))
                    {
                        return Html(title, SignupForm(lang, L(lang, "Cet identifiant existe déjà.", "This login already exists.")));
                    }
                    var u = new UserData
                    {
                        Login = login.Trim(),
                        Password = password,
                        Name = string.IsNullOrWhiteSpace(name) ? login.Trim() : name.Trim(),
                        DisplayName = string.IsNullOrWhiteSpace(display) ? (string.IsNullOrWhiteSpace(name) ? login.Trim() : name.Trim()) : display.Trim(),
                        Lang = lang,
                        Image = $"/web/image/avatar{st.Users.Count + 1}.png"
                    };
                    st.Users.Add(u);
                    Api.SignIn(st, c, u);
                    return Html(title, SignedIn(lang, u));
                }
            });

            web.MapGet("/account", (HttpContext c, string lang) =>
            {
                lock (st)
                {
                    var title = L(lang, "Mon compte", "My account");
                    var u = Api.Current(st, c)?.User;
                    if (u == null)
                    {
                        return Html(title, $"<p>{L(lang, "Non connecté.", "Not signed in.")} <a href=\"/{lang}/web/login\">{L(lang, "Se connecter", "Sign in")}</a></p>");
                    }
                    string Names(System.Collections.Generic.List<int> ids) =>
                        string.Join(", ", ids.Select(id => Store.Text(st.Product(id)?.DisplayName ?? st.Product(id)?.Name, lang)).Select(H));
                    return Html(title, $"<p><img src=\"{H(u.Image)}\" alt=\"avatar\"></p>\n<dl>\n"
                        + $"<dt>{L(lang, "Identifiant", "Login")}</dt><dd>{H(u.Login)}</dd>\n"
                        + $"<dt>{L(lang, "Nom", "Name")}</dt><dd>{H(u.Name)}</dd>\n"
                        + $"<dt>{L(lang, "Nom affiché", "Display name")}</dt><dd>{H(u.DisplayName)}</dd>\n"
                        + $"<dt>{L(lang, "Langue", "Language")}</dt><dd>{H(u.Lang)}</dd>\n"
                        + $"<dt>{L(lang, "Favoris", "Wishlist")}</dt><dd>{Names(u.Wishlist)}</dd>\n"
                        + $"<dt>{L(lang, "Liste noire", "Blacklist")}</dt><dd>{Names(u.Blacklist)}</dd>\n</dl>\n"
                        + $"<p><a href=\"/{lang}/web/basket\">{L(lang, "Panier", "Basket")}</a></p>");
                }
            });

            web.MapGet("/basket", (HttpContext c, string lang) =>
            {
                lock (st)
                {
                    var title = L(lang, "Panier", "Basket");
                    var s = Api.Current(st, c);
                    if (s == null || s.Basket.Count == 0)
                    {
                        return Html(title, $"<p id=\"empty\">{L(lang, "Votre panier est vide.", "Your basket is empty.")}</p>");
                    }
                    var rows = new StringBuilder();
                    float total = 0;
                    foreach (var (id, qty) in s.Basket)
                    {
                        var (p, v) = st.Variant(id);
                        var unit = p.Price + v.PriceExtra;
                        total += unit * qty;
                        rows.Append($"<tr><td>{H(Store.Text(p.DisplayName ?? p.Name, lang))}</td><td>{H(v.Qty + " " + v.Unit)}</td><td>{qty}</td><td>{unit:0.00}</td><td>{unit * qty:0.00}</td></tr>\n");
                    }
                    return Html(title, $"<table>\n<tr><th>{L(lang, "Produit", "Product")}</th><th>{L(lang, "Contenance", "Size")}</th><th>{L(lang, "Quantité", "Quantity")}</th><th>{L(lang, "Prix", "Price")}</th><th>Total</th></tr>\n"
                        + rows + $"</table>\n<p>{L(lang, "Articles", "Items")}: <span id=\"count\">{st.BasketCount(s)}</span>, total: <span id=\"total\">{total:0.00}</span></p>");
                }
            });

            void TextPage(string path, string key, string fr, string en)
            {
                web.MapGet("/" + path, (string lang) =>
                {
                    lock (st)
                    {
                        return st.Pages.TryGetValue(key, out var text) ? Html(L(lang, fr, en), Store.Text(text, lang)) : Results.NotFound();
                    }
                });
            }
            TextPage("onboarding", "onboarding", "Bienvenue", "Welcome");
            TextPage("legal", "legal", "Mentions légales", "Legal notice");
            TextPage("terms", "terms", "Conditions générales", "Terms and conditions");
            TextPage("notice", "notice", "Notice de l'appareil", "Appliance notice");
            TextPage("appliance-shop", "appliance_shop", "Boutique", "Appliance shop");

            web.MapGet("/magazine", (string lang) =>
            {
                lock (st)
                {
                    var body = string.Join("\n", st.Recipes.Select(r =>
                        $"<h2>{H(Store.Text(r.Name, lang))}</h2>\n<p><img src=\"{H(r.Image)}\" alt=\"\"></p>\n{Store.Text(r.Content, lang)}\n"
                        + $"<p><a href=\"{H(RecipeLink(r))}\">{L(lang, "Voir la recette", "See the recipe")}</a></p>"));
                    return Html("Magazine", body);
                }
            });

            web.MapGet("/diagnostic", (HttpContext c, string lang, int? type) =>
            {
                lock (st)
                {
                    var title = L(lang, "Diagnostic", "Diagnosis");
                    var rt = st.RecipeTypes.FirstOrDefault(t => t.Id == type);
                    if (rt == null)
                    {
                        return Html(title, $"<p>{L(lang, "Que souhaitez-vous préparer ?", "What would you like to make?")}</p>\n<ul>\n"
                            + string.Concat(st.RecipeTypes.Select(t => $"<li><a href=\"/{lang}/web/diagnostic?type={t.Id}\">{H(Store.Text(t.Name, lang))}</a></li>\n")) + "</ul>");
                    }
                    var u = Api.Current(st, c)?.User;
                    u?.Diagnostics.Add((DateTime.Now, rt.Id));
                    var recipes = st.Recipes.Where(r => r.TypeId == rt.Id).ToList();
                    var products = recipes.SelectMany(r => r.Ingredients).SelectMany(i => i.Type switch
                        {
                            "Imposed" => st.Products.Where(p => p.Id == i.ProductId),
                            "Choice" => st.Products.Where(p => i.ProductIds.Contains(p.Id)),
                            "ChoiceByType" => st.Products.Where(p => st.InCategory(p.CategoryId, i.CategoryId)),
                            _ => Enumerable.Empty<ProductData>()
                        })
                        .Distinct().Where(p => u == null || !u.Blacklist.Contains(p.Id));
                    return Html(title, $"<h2>{H(Store.Text(rt.Name, lang))}</h2>\n<h3>{L(lang, "Recettes", "Recipes")}</h3>\n<ul>\n"
                        + string.Concat(recipes.Select(r => $"<li><a href=\"{H(RecipeLink(r))}\">{H(Store.Text(r.Name, lang))}</a></li>\n"))
                        + $"</ul>\n<h3>{L(lang, "Ingrédients", "Ingredients")}</h3>\n<ul>\n"
                        + string.Concat(products.Select(p => $"<li><a href=\"{H(ProductLink(p))}\">{H(Store.Text(p.DisplayName ?? p.Name, lang))}</a></li>\n")) + "</ul>");
                }
            });

            web.MapGet("/diagnostic/history", (HttpContext c, string lang) =>
            {
                lock (st)
                {
                    var title = L(lang, "Mes diagnostics", "My diagnoses");
                    var u = Api.Current(st, c)?.User;
                    if (u == null)
                    {
                        return Html(title, $"<p>{L(lang, "Non connecté.", "Not signed in.")} <a href=\"/{lang}/web/login\">{L(lang, "Se connecter", "Sign in")}</a></p>");
                    }
                    if (u.Diagnostics.Count == 0)
                    {
                        return Html(title, $"<p id=\"empty\">{L(lang, "Aucun diagnostic.", "No diagnosis yet.")}</p>");
                    }
                    return Html(title, "<ul>\n" + string.Concat(Enumerable.Reverse(u.Diagnostics).Select(d =>
                        $"<li>{d.When:yyyy-MM-dd HH:mm} <a href=\"/{lang}/web/diagnostic?type={d.TypeId}\">{H(st.RecipeTypeName(d.TypeId, lang))}</a></li>\n")) + "</ul>");
                }
            });
        }
    }
}

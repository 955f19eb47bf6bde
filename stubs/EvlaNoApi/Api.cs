// Stand-in for the EvlaNo web API (not served here): the JSON endpoints the app's services call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Net.Http.Headers;

namespace EvlaNoApi
{
    public static class Api
    {
        public const string Cookie = "session_id";

        public static Session Current(Store st, HttpContext c) =>
            c.Request.Cookies.TryGetValue(Cookie, out var id) && id != null && st.Sessions.TryGetValue(id, out var s) ? s : null;

        public static void SignIn(Store st, HttpContext c, UserData user)
        {
            var s = Current(st, c);
            if (s == null)
            {
                s = st.NewSession(user);
                // The base64 id goes out as it is (Cookies.Append would percent-encode its '=' padding).
                c.Response.Headers.Append(HeaderNames.SetCookie, new SetCookieHeaderValue(Cookie, s.Id) { Path = "/", HttpOnly = true }.ToString());
            }
            s.User = user;
        }

        public static UserData Find(Store st, string login, string password) =>
            st.Users.FirstOrDefault(u => string.Equals(u.Login, login, StringComparison.OrdinalIgnoreCase) && u.Password == password);

        public static IResult Error(int status, string message) => Results.Json(new { success = false, error = message }, statusCode: status);

        public static object Product(Store st, ProductData p, string lang, UserData user) => new
        {
            id = p.Id,
            name = Store.Text(p.Name, lang),
            display_name = Store.Text(p.DisplayName ?? p.Name, lang),
            description_sale = Store.Text(p.Description, lang),
            categ_id = new[] { p.CategoryId.ToString(), st.CategoryName(p.CategoryId, lang) },
            image = p.Image,
            origin = Store.Text(p.Origin, lang),
            certification = Store.Text(p.Certification, lang),
            properties = p.Properties,
            contraindication = p.Contraindication,
            precautionsforuse = p.PrecautionsForUse,
            sale_ok = p.SaleOk,
            price = p.Price,
            wishlisted = user != null && user.Wishlist.Contains(p.Id),
            blacklisted = user != null && user.Blacklist.Contains(p.Id),
            variants = p.Variants.Select(v => new
            {
                product_id = v.Id,
                product_tmpl_id = p.Id,
                price_extra = v.PriceExtra,
                volume = new { qty = v.Qty, unit = v.Unit, quantity = v.Qty + " " + v.Unit },
                From = Store.Text(v.Origin, lang),
                quality = Store.Text(v.Quality, lang),
                qty_available = v.Stock
            })
        };

        public static object Recipe(Store st, RecipeData r, string lang) => new
        {
            id = r.Id,
            name = Store.Text(r.Name, lang),
            content = Store.Text(r.Content, lang),
            recipe_id = new[] { r.TypeId.ToString(), st.RecipeTypeName(r.TypeId, lang) },
            image = r.Image,
            preparation_time = r.PreparationTime,
            default_quantity_qty = r.DefaultQuantityQty,
            default_quantity_unit = r.DefaultQuantityUnit,
            conservation_days = r.ConservationDays,
            Difficulty = r.Difficulty,
            ingredients = r.Ingredients.Select(i => new { qty = i.Qty, Unit = i.Unit, RecipeIngredient = Ingredient(i, lang) }),
            appliance_instructions = r.Steps.Select((s, n) => Step(s, n + 1, lang))
        };

        private static Dictionary<string, object> Ingredient(RecipeIngredientData i, string lang)
        {
            var json = new Dictionary<string, object> { ["Type"] = i.Type };
            switch (i.Type)
            {
                case "Imposed":
                    json["IngredientId"] = i.ProductId;
                    break;
                case "Choice":
                    json["IngredientIds"] = i.ProductIds;
                    break;
                case "ChoiceByType":
                    json["TypeId"] = i.CategoryId;
                    break;
                default:
                    json["IngredientName"] = Store.Text(i.Name, lang);
                    break;
            }
            return json;
        }

        private static Dictionary<string, object> Step(StepData s, int number, string lang)
        {
            var json = new Dictionary<string, object>
            {
                ["step"] = number,
                ["Description"] = Store.Text(s.Description, lang),
                ["IsApplianceStep"] = s.Instruction != null
            };
            if (s.Instruction != null)
            {
                json["ApplianceInstruction"] = s.Instruction;
                json["ApplianceInstructionDuration"] = s.Duration;
            }
            return json;
        }

        public static void Map(WebApplication app, Store st)
        {
            var api = app.MapGroup("/api/{lang}/http").AddEndpointFilter(async (ctx, next) =>
                Store.Langs.Contains(ctx.HttpContext.GetRouteValue("lang") as string) ? await next(ctx) : Error(404, "unknown language"));

            api.MapGet("/config", (HttpContext c, string lang) =>
            {
                var b = $"{c.Request.Scheme}://{c.Request.Host}";
                string Page(string name) => $"{b}/{lang}/web/{name}";
                return Results.Json(new
                {
                    base_uri = b,
                    webview_account = Page("account"),
                    webview_onboarding = Page("onboarding"),
                    webview_notice = Page("notice"),
                    webview_legal = Page("legal"),
                    webview_robot = Page("appliance-shop"),
                    webview_magazine = Page("magazine"),
                    webview_diagnostic_histo = Page("diagnostic/history"),
                    webview_signup = Page("signup"),
                    webview_cguv = Page("terms"),
                    webview_login = Page("login"),
                    webview_cart = Page("basket"),
                    webview_diagnostic = Page("diagnostic")
                });
            });

            api.MapPost("/auth", async (HttpContext c) =>
            {
                JsonNode body;
                try
                {
                    body = JsonNode.Parse(await new StreamReader(c.Request.Body).ReadToEndAsync());
                }
                catch (Exception)
                {
                    return Error(400, "body is not JSON");
                }
                var p = body?["params"];
                lock (st)
                {
                    var user = Find(st, (string)p?["login"], (string)p?["password"]);
                    if (user != null)
                    {
                        SignIn(st, c, user);
                    }
                    return Results.Json(new { success = user != null });
                }
            });

            api.MapGet("/auth", (HttpContext c) =>
            {
                lock (st)
                {
                    var u = Current(st, c)?.User;
                    return Results.Json(new { success = u != null, login = u?.Login });
                }
            });

            api.MapGet("/user", (HttpContext c) =>
            {
                lock (st)
                {
                    var u = Current(st, c)?.User;
                    if (u == null)
                    {
                        return Results.Json(new { success = false });
                    }
                    return Results.Json(new { success = true, login = u.Login, name = u.Name, display_name = u.DisplayName, image = u.Image, lang = u.Lang });
                }
            });

            api.MapGet("/logout", (HttpContext c) =>
            {
                lock (st)
                {
                    var s = Current(st, c);
                    if (s != null)
                    {
                        st.Sessions.Remove(s.Id);
                    }
                    c.Response.Cookies.Delete(Cookie, new CookieOptions { Path = "/" });
                    return Results.Json(new { success = true });
                }
            });

            api.MapGet("/lang/{code}", (HttpContext c, string code) =>
            {
                lock (st)
                {
                    var u = Current(st, c)?.User;
                    var ok = u != null && Store.Langs.Contains(code);
                    if (ok)
                    {
                        u.Lang = code;
                    }
                    return Results.Json(new { success = ok });
                }
            });

            api.MapGet("/shop/cart/count", (HttpContext c) =>
            {
                lock (st)
                {
                    return Results.Json(new { count = st.BasketCount(Current(st, c)) });
                }
            });

            app.MapPost("/shop/cart/update", (HttpContext c) =>
            {
                lock (st)
                {
                    var s = Current(st, c);
                    if (s?.User == null)
                    {
                        return Error(401, "not signed in");
                    }
                    var q = c.Request.Query;
                    if (!int.TryParse(q["product_id"], out var variantId) || !int.TryParse(q["add_qty"], out var add))
                    {
                        return Error(400, "product_id and add_qty must be integers");
                    }
                    var (product, variant) = st.Variant(variantId);
                    if (variant == null || !product.SaleOk)
                    {
                        return Error(404, $"no product {variantId} for sale");
                    }
                    s.Basket.TryGetValue(variantId, out var line);
                    line = Math.Max(0, line + add);
                    if (line > variant.Stock)
                    {
                        return Error(409, $"only {variant.Stock} in stock");
                    }
                    if (line == 0)
                    {
                        s.Basket.Remove(variantId);
                    }
                    else
                    {
                        s.Basket[variantId] = line;
                    }
                    return Results.Json(new { success = true, product_id = variantId, quantity = line, cart_quantity = st.BasketCount(s) });
                }
            });

            api.MapGet("/products/cat", (string lang) =>
            {
                lock (st)
                {
                    return Results.Json(st.ProductCategories.Select(c => new
                    {
                        id = c.Id,
                        name = Store.Text(c.Name, lang),
                        display_name = st.CategoryPath(c, lang),
                        child_id = st.ProductCategories.Where(x => x.ParentId == c.Id && x != c).Select(x => x.Id)
                    }).ToList());
                }
            });

            IResult Products(HttpContext c, string lang, int? cat)
            {
                lock (st)
                {
                    var u = Current(st, c)?.User;
                    return Results.Json(st.Products.Where(p => cat == null || st.InCategory(p.CategoryId, cat.Value))
                        .Select(p => Product(st, p, lang, u)).ToList());
                }
            }
            api.MapGet("/products", (HttpContext c, string lang) => Products(c, lang, null));
            api.MapGet("/products/cat/{id:int}", (HttpContext c, string lang, int id) => Products(c, lang, id));

            api.MapGet("/recipes/cat", (string lang) =>
            {
                lock (st)
                {
                    return Results.Json(st.RecipeTypes.Select(t => new { id = t.Id, name = Store.Text(t.Name, lang) }).ToList());
                }
            });

            IResult Recipes(string lang, int? type)
            {
                lock (st)
                {
                    return Results.Json(st.Recipes.Where(r => type == null || r.TypeId == type).Select(r => Recipe(st, r, lang)).ToList());
                }
            }
            api.MapGet("/recipes", (string lang) => Recipes(lang, null));
            api.MapGet("/recipes/cat/{id:int}", (string lang, int id) => Recipes(lang, id));

            IResult Toggle(HttpContext c, int id, Func<UserData, List<int>> list)
            {
                lock (st)
                {
                    var u = Current(st, c)?.User;
                    if (u == null)
                    {
                        return Error(401, "not signed in");
                    }
                    if (st.Product(id) == null)
                    {
                        return Error(404, $"no product {id}");
                    }
                    var ids = list(u);
                    var now = !ids.Remove(id);
                    if (now)
                    {
                        ids.Add(id);
                    }
                    return Results.Json(now);
                }
            }
            api.MapGet("/shop/wishlist/toggle/{id:int}", (HttpContext c, int id) => Toggle(c, id, u => u.Wishlist));
            api.MapGet("/shop/blacklist/toggle/{id:int}", (HttpContext c, int id) => Toggle(c, id, u => u.Blacklist));

            app.MapGet("/web/image/{name}", (HttpContext c, string name) =>
            {
                lock (st)
                {
                    return st.NamesImage(c.Request.Path.Value) ? Results.Bytes(Png.Make(name), "image/png") : Error(404, "no such image");
                }
            });

            app.MapFallback(() => Error(404, "not found"));
        }
    }
}

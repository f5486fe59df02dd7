/*
 * Runs end-to-end tests against a locally served web site. The Site fixture launches the start
 * script through bash, polls until the martian service page answers, and kills the process tree
 * after the tests. SiteTests shares one Site per class through IClassFixture, drives pages over
 * plain HTTP and keeps each response in the html field. Post reads the hidden view state from that
 * field, so a page must be fetched before it is posted to, and Items parses list options from the
 * same response.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

// Serves the site by the README's start command for the tests, and stops it after them.
public class Site : IDisposable
{
    public const string Url = "http://127.0.0.1:8080/";
    /// <summary>
    /// The path climbs four folders from the test output directory to the start script, and the
    /// process launches as soon as the fixture is constructed.
    /// </summary>
    readonly Process start = Process.Start("bash", Path.Combine(AppContext.BaseDirectory, "../../../../start"));

    public Site()
    {
        using var client = new HttpClient();
        // Polls about once a second and gives up after 180 failed tries or as soon as the script
        // exits.
        for (var tries = 0; ; tries++)
        {
            try
            {
                // A refused connection surfaces as AggregateException because .Result wraps the
                // request exception, so it is swallowed and the loop retries, as it does on a
                // non-success status.
                if (client.GetAsync(Url + "pages/MartianService.aspx").Result.IsSuccessStatusCode) return;
            }
            catch (AggregateException) { }
            if (start.HasExited || tries == 180) throw new Exception("the site did not start");
            Thread.Sleep(1000);
        }
    }

    /// <summary>
    /// Kill(true) ends the whole process tree, so processes started by the script stop too.
    /// </summary>
    public void Dispose() => start.Kill(true);
}

public class SiteTests : IClassFixture<Site>
{
    /// <summary>
    /// The default handler keeps cookies, so requests from one client share a server session.
    /// </summary>
    HttpClient client = new HttpClient { BaseAddress = new Uri(Site.Url) };
    string html;

    string Get(string url) => html = client.GetStringAsync(url).Result;

    // Posts the page's form back, as a browser does, with the given fields.
    string Post(string url, string fields)
    {
        // The pattern needs name, id and value in that order; each value is escaped and joined
        // with fields, giving for example
        // "__VIEWSTATE=…&__EVENTVALIDATION=…&txtName=Zoe&btnAdd=Add".
        var hidden = Regex.Matches(html, "name=\"(__VIEWSTATE|__EVENTVALIDATION)\" id=\"\\w+\" value=\"([^\"]*)\"")
            .Select(m => m.Groups[1].Value + "=" + Uri.EscapeDataString(m.Groups[2].Value));
        var body = new StringContent(string.Join("&", hidden.Append(fields)), null, "application/x-www-form-urlencoded");
        return html = client.PostAsync(url, body).Result.Content.ReadAsStringAsync().Result;
    }

    /// <summary>
    /// If no select has this id, the outer match is empty and the result is an empty array.
    /// </summary>
    string[] Items(string id) =>
        Regex.Matches(Regex.Match(html, $"id=\"{id}\">(.*?)</select>", RegexOptions.Singleline).Groups[1].Value, ">([^<]*)</option>")
            .Select(m => m.Groups[1].Value).ToArray();

    [Fact]
    public void GreetingEncodesTheNameAndTellsTheTime()
    {
        // %26 decodes to an ampersand, which the page must send back HTML-encoded as &amp;.
        Assert.Matches(@"^Hi, Ann &amp; Bob, it is \d{1,2}:\d\d.* on the server$", Get("Ex01_Data.aspx?q=Ann%20%26%20Bob"));
        Assert.Matches(@"^Hi, , it is \d{1,2}:\d\d.* on the server$", Get("Ex01_Data.aspx"));
    }

    [Fact]
    public void MartianServiceAnswersTheAskedNumberOfRandomMartians()
    {
        var martians = JsonDocument.Parse(Get("pages/MartianService.aspx?num=3")).RootElement.EnumerateArray().ToArray();
        Assert.Equal(3, martians.Length);
        Assert.All(martians, m => Assert.InRange(m.GetProperty("Id").GetInt32(), 1, 100));
        Assert.All(martians, m => Assert.Matches("^[a-g]{5}$", m.GetProperty("Name").GetString()));
        // Without num the service answers an empty JSON array.
        Assert.Equal("[]", Get("pages/MartianService.aspx"));
    }

    [Fact]
    public void PickingAnItemMovesItToTheOtherList()
    {
        const string page = "pages/AjaxDotNet_ListBox.aspx";
        Get(page);
        // __EVENTTARGET names the list as the control that raised the postback.
        Post(page, "__EVENTTARGET=lst1&lst1=Venus");
        Assert.Equal(new[] { "Mercury", "Earth" }, Items("lst1"));
        Assert.Equal(new[] { "Mars", "Venus" }, Items("lst2"));
        Post(page, "__EVENTTARGET=lst2&lst2=Mars");
        Assert.Equal(new[] { "Mercury", "Earth", "Mars" }, Items("lst1"));
        Assert.Equal(new[] { "Venus" }, Items("lst2"));
    }

    [Fact]
    public void AddPutsTheNameIntoBothLists()
    {
        const string page = "pages/AjaxDotNet_ListBox.aspx";
        Get(page);
        Post(page, "txtName=Zoe&btnAdd=Add");
        Assert.Equal(new[] { "Zoe" }, Items("lst3"));
        Assert.Equal(new[] { "Mars", "Zoe" }, Items("lst2"));
    }

    [Fact]
    public void StartAndStopToggleTheTimer()
    {
        const string page = "pages/AjaxDotNet_Timer.aspx";
        Get(page);
        Assert.Contains("name=\"btnStart\" value=\"Stop\"", Post(page, "btnStart=Start"));
        Assert.Contains("\"enabled\":true", html);
        Assert.Contains("name=\"btnStart\" value=\"Start\"", Post(page, "btnStart=Stop"));
        Assert.Contains("\"enabled\":false", html);
    }

    [Fact]
    public void TicksMoveRequestsAcrossThenBack()
    {
        const string page = "pages/AjaxDotNet_Timer.aspx";
        Get(page);
        Post(page, "btnStart=Start");
        // With the timer started, three ticks leave lst1 empty and put requests 1 to 3 in lst2.
        for (var i = 0; i < 3; i++) Post(page, "__EVENTTARGET=Timer1");
        Assert.Empty(Items("lst1"));
        Assert.Equal(new[] { "Request 1", "Request 2", "Request 3" }, Items("lst2"));
        Post(page, "__EVENTTARGET=Timer1");
        Post(page, "__EVENTTARGET=Timer1");
        Assert.Equal(new[] { "Request 1", "Request 2" }, Items("lst1"));
        Assert.Equal(new[] { "Request 3" }, Items("lst2"));
        client = new HttpClient { BaseAddress = new Uri(Site.Url) }; // a new session, as when the old one has expired
        // Posting through the new client sends no session cookie, and this tick leaves Request 2
        // in lst1 and Request 3 then Request 1 in lst2.
        Post(page, "__EVENTTARGET=Timer1");
        Assert.Equal(new[] { "Request 2" }, Items("lst1"));
        Assert.Equal(new[] { "Request 3", "Request 1" }, Items("lst2"));
    }
}

/*
 * Checks how the game deals with outside services through the output of World.Do. It covers ad
 * loading and showing around a completed level, the store link behind MoreGames, a promotion
 * banner fetched through an HTTP proxy the test runs on a local port, and the timed motion of the
 * coin popup and parking marker.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;
using static World;

public class ServiceTests
{
    [Fact]
    public void Interstitial_loads_two_seconds_in_shows_at_level_complete_and_loads_again_unless_ads_are_removed()
    {
        Run(w =>
        {
            // With the next step, this pins the first load between 1.9 and 2.1 seconds after
            // start.
            Assert.DoesNotContain("ads: interstitial loaded", w.Do("wait 1.9"));
            Assert.Contains("ads: interstitial loaded", w.Do("wait 0.2"));
            w.PlayLevel();
            string complete = w.Do("contact Player Parking", "wait 2");
            // The pattern requires the reload to come right after the show, with only whitespace
            // between them.
            Assert.Matches("ads: interstitial shown\\s+ads: interstitial loaded", complete);
        });
        Run(w =>
        {
            UserData.isAdsRemoved = true;
            w.PlayLevel();
            // One allowed ad prefix is removed first, so any other "ads:" text means ads still
            // ran.
            Assert.DoesNotContain("ads:", w.Do("wait 3", "contact Player Parking", "wait 2").Replace("ads: tapdaq", ""));
        });
    }

    [Fact]
    public void More_games_opens_the_store_search()
    {
        Run(w => Assert.Contains("open url: market://search?q=mimeza&c=apps", w.Do("click MoreGames")));
    }

    [Fact]
    public void Promotion_image_from_a_server_shows_the_banner_that_opens_its_address_and_without_one_stays_hidden()
    {
        // Port 0 lets the system pick a free port. The handler answers one request, ignoring its
        // content, with a small PNG whose size the banner assertions check.
        var server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        var served = Task.Run(() =>
        {
            using (var client = server.AcceptTcpClient())
            {
                var stream = client.GetStream();
                stream.Read(new byte[4096], 0, 4096);
                byte[] png = { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R', 0, 0, 0, 2, 0, 0, 0, 3 };
                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: image/png\r\nContent-Length: " + png.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(head, 0, head.Length);
                stream.Write(png, 0, png.Length);
            }
        });
        Run(w =>
        {
            w.Do();
            var banner = Find("CrossPromote").GetComponent<Renderer>();
            Assert.True(banner.enabled);
            Assert.Equal(2, banner.material.mainTexture.width);
            Assert.Equal(3, banner.material.mainTexture.height);
            Assert.Contains("open url: http://promo.example/?pkg=com.example.polar.lion.sim", w.Do("click CrossPromote"));
        }, proxy: "http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port);
        // Waiting here makes sure the single request was served before the listener stops.
        served.Wait();
        server.Stop();
        // This run keeps the default proxy of World.Run, so no image arrives and the banner stays
        // off.
        Run(w =>
        {
            w.Do();
            Assert.False(Find("CrossPromote").GetComponent<Renderer>().enabled);
            Assert.Contains("nothing to click", w.Do("click CrossPromote"));
        });
    }

    [Fact]
    public void Coin_popup_fades_shrinks_rises_and_goes_the_parking_pulses_and_the_destroyer_removes_what_enters_it()
    {
        Run(w =>
        {
            w.Do("click Play", "click Play", "click Episode1", "click Level1", "wait 1");
            var coin = Find("CoinPopup");
            string screen = w.Do("wait 0.5");
            // About 1.5 seconds after the level opens, the popup is partly faded.
            Assert.InRange(coin.GetComponent<SpriteRenderer>().color.a, 0.5f, 0.95f);
            Assert.Contains("CoinPopup at (0.00, 2.80, 0.00) scale (0.40, 0.40, 0.40) alpha " + coin.GetComponent<SpriteRenderer>().color.a.ToString("0.00"), screen);
            Assert.Equal(0.4f, coin.transform.localScale.x, 3);
            Assert.Equal(2.8f, coin.transform.position.y, 3);
            Assert.DoesNotContain("CoinPopup at", w.Do("wait 3"));
            Assert.Null(Find("CoinPopup"));
            var parking = Find("Parking").GetComponent<Renderer>().material;
            var alphas = new List<float>();
            // Twenty half-second samples cover ten seconds. The lowest alpha must fall below 0.1,
            // and the next sample must be higher, which shows the pulse turns back up.
            for (int i = 0; i < 20; i++)
            {
                screen = w.Do("wait 0.5");
                alphas.Add(parking.color.a);
                Assert.Contains("Parking at (0.00, 0.00, 40.00) alpha " + parking.color.a.ToString("0.00"), screen);
            }
            int lowest = alphas.IndexOf(alphas.Min());
            Assert.True(alphas[lowest] < 0.1f);
            Assert.True(alphas[lowest + 1] > alphas[lowest]);
        });
        Run(w =>
        {
            // Touching the Destroyer removes the popup one second in, long before it would fade
            // out on its own.
            w.Do("click Play", "click Play", "click Episode1", "click Level1", "wait 1", "contact CoinPopup Destroyer");
            Assert.Null(Find("CoinPopup"));
        });
    }
}

// Stand-in for the MyGameCenter leaderboard service: no service is reached; each call prints one line
// saying what a real service would show.
using System;

public static class MyGameCenter
{
	public static void AddScore1(int score) { Console.WriteLine("[leaderboard] score reported: " + score); }
	public static void ShowLeaderboard() { Console.WriteLine("[leaderboard] leaderboard shown"); }
}

// The draw poller (LotteryClient.LotteryPoller) is internal; the tests drive it as HelpwinLoader does.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

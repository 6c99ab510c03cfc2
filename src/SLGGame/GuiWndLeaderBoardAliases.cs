// The rank dealers' names of the leaderboard window and mono reach GUIWndLeaderBoard/GUIMonoLeaderBoard (one class, two names).
global using GuiWndLeaderBoard = SLGGame.GUIWndLeaderBoard;
global using GuiMonoLeaderBoard = SLGGame.GUIMonoLeaderBoard;

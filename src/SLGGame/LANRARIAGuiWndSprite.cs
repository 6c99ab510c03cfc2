// The LANRARIA name of the icon sprite wrapper: LANRARIAGuiWndSprite reaches SLGGame.WCGGuiWndSprite.
global using LANRARIAGuiWndSprite = SLGGame.WCGGuiWndSprite;

-- 游戏逻辑
Game = {}
print("Logic/Game loaded")

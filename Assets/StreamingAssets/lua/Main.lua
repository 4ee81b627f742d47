-- 虚拟机启动时运行 (LuaManager.InitStart): 载入 C# 按名字调用的模块
require "Logic/PlayerModel"
require "Logic/SDK"
print("Lua started")

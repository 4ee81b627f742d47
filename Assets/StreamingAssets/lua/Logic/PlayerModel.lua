-- 玩家界面状态: C# 按名字调用这些函数
PlayerModel = { httpLoad = false }

-- 等待遮罩 (商店初始化, 购买时): 锁屏, 启动界面中间的按钮组等待期间隐藏
function PlayerModel.setShowHttpLoad()
    PlayerModel.httpLoad = true
    LuaFramework.GameStartUp.Instance:CenterGroupActive(false)
end

function PlayerModel.setHideHttpLoad()
    PlayerModel.httpLoad = false
    LuaFramework.GameStartUp.Instance:CenterGroupActive(true)
end

-- 购买成功的凭证, 提交服务器验证
function PlayerModel.AppStorePayLoad(payload)
    PlayerModel.lastPayload = payload
end

-- 提示框 (标题, 内容, 标志, 确定, 取消)
function PlayerModel.ShowMultiPanel1(title, text, flag, ok, cancel)
    LuaFramework.GameStartUp.Instance:ShowTipPanel(title, text, flag, ok, cancel)
end

-- 网络: NetworkManager 调用 Start/Unload, 收到的消息经 OnSocket 进来
Network = { received = {} }
print("Logic/Network loaded")

function Network.Start()
    print("Network.Start")
end

function Network.Unload()
    print("Network.Unload")
end

-- 收到的 (id, buffer) 依次记在 Network.received
function Network.OnSocket(id, buffer)
    Network.received[#Network.received + 1] = { id = id, buffer = buffer }
end

-- 登录界面交过来的登录: way 是方式 ("common", "233", "immediate"), data 是昵称或平台数据
function Network.Login(way, data)
    Network.login = { way = way, data = data }
    print("Network.Login " .. way)
end

-- 平台结果: SDKManager 没有等待的 Lua 函数时, 结果按方法名交给 SDK.OnResult
SDK = { results = {} }

-- 每个结果只留最新的值; 微信授权的 code 交给登录
function SDK.OnResult(method, value)
    SDK.results[method] = value
    if method == "AuthorizeToWx" then
        Network.Login("wx", value)
    end
end

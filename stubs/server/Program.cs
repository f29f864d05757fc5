// Stand-in for every remote server the code names. Runs point the code's hosts at it with the
// proxy setting http_proxy=http://127.0.0.1:5080; it dispatches on the Host header and the path.
StubServer.Server.Create(args).Run();

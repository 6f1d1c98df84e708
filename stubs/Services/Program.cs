// Stand-in for the app's REST servers (services.example, scheduling.example, servizisam.example).
// Start: dotnet run --project stubs/Services [-- --urls http://127.0.0.1:5080], then point HTTP_PROXY at that address.

Services.ServicesHost.Create(args.Length == 0 ? "http://127.0.0.1:5080" : null, args).Run();

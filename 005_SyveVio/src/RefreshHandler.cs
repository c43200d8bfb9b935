internal delegate void RefreshHandler();

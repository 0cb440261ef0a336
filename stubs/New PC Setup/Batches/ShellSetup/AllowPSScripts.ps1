# Stand-in for the kit's AllowPSScripts.ps1: this machine's PowerShell runs scripts as it is, so it
# only records itself in 'New PC Setup/setup.log'.
Add-Content "$PSScriptRoot/../../setup.log" 'ShellSetup/AllowPSScripts.ps1'

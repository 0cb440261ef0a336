# Stand-in for Active Directory's PowerShell module, as this machine has no domain: Set-ADComputer
# records the computer's name and its description in the stand-in PC's 'New PC Setup/setup.log'.
function Set-ADComputer {
    param([Parameter(Position = 0)] [string] $Identity, [string] $Description)
    Add-Content '/Users/telririo install/Desktop/New PC Setup/setup.log' "Set-ADComputer $Identity -Description `"$Description`""
}

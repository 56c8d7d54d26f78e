#!/bin/bash
# Installs from Debian what the project needs beside the .NET SDK: Mono, fastcgi-mono-server4, nginx and PostgreSQL.
set -e
apt-get update
DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete mono-fastcgi-server4 nginx-light postgresql curl
